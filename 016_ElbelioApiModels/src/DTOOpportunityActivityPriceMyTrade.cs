/*
 * Gathers the data recorded for a vehicle appraisal activity into one Json.NET-mapped object:
 * vehicle details, image presence flags, condition codes with matching lookup objects, finance and
 * reconditioning amounts, valuation and appraiser, plus the reference, dates and status the other
 * activity types share. Several values come in pairs, a number or id beside a caption string or
 * nested object, and each half is set on its own, so nothing here keeps them in step. The
 * constructor only copies its arguments into properties; it computes and checks no value and gives
 * no default but null.
 */
using Newtonsoft.Json;
using System.Collections;
using System.Collections.Generic;
namespace Elbelio.Api.Models
{
    public class DTOOpportunityActivityPriceMyTrade
    {
        public DTOOpportunityActivityPriceMyTrade()
        {
        }

        /// <summary>
        /// Sixty optional parameters, each defaulting to null, arrive in the same order as the
        /// properties below. There are long runs of neighbours with the same type, such as the
        /// eight image flags or the five cost doubles. A positional call that drops or shifts one
        /// argument can still compile and fill the wrong fields, so named arguments are the
        /// dependable way to call this.
        /// </summary>
        public DTOOpportunityActivityPriceMyTrade(string comment = default(string), int? priceMyTradeYear = default(int?), string priceMyTradeYearCaption = default(string), string priceMyTradeMake = default(string), string priceMyTradeModel = default(string), string priceMyTradeVariant = default(string), int? priceMyTradeOdometer = default(int?), string priceMyTradeOdometerCaption = default(string), string priceMyTradeTransmission = default(string), int? priceMyTradeEngineSize = default(int?), string priceMyTradeEngineSizeCaption = default(string), string priceMyTradeExtColor = default(string), string priceMyTradeRegNo = default(string), string priceMyTradeSellerComment = default(string), string priceMyTradeValuerComment = default(string), string priceMyTradeVehicleCaption = default(string), bool? priceMyTradeImage1Exists = default(bool?), bool? priceMyTradeImage2Exists = default(bool?), bool? priceMyTradeImage3Exists = default(bool?), bool? priceMyTradeImage4Exists = default(bool?), bool? priceMyTradeImage5Exists = default(bool?), bool? priceMyTradeImage6Exists = default(bool?), bool? priceMyTradeImage7Exists = default(bool?), bool? priceMyTradeImage8Exists = default(bool?), string priceMyTradeVin = default(string), string priceMyTradeFuelType = default(string), System.DateTime? priceMyTradeLastService = default(System.DateTime?), System.DateTime? priceMyTradeLicenceExpiryDate = default(System.DateTime?), System.DateTime? priceMyTradeWofExpiryDate = default(System.DateTime?), int? priceMyTradeExteriorConditionEnum = default(int?), int? priceMyTradeInteriorConditionEnum = default(int?), int? priceMyTradeTyresConditionEnum = default(int?), string priceMyTradeInternalComments = default(string), bool? priceMyTradeFinanceIsOwing = default(bool?), string priceMyTradeFinancier = default(string), bool? priceMyTradeRUCApply = default(bool?), int? priceMyTradeRUCEndKm = default(int?), IList<System.Guid?> priceMyTradeIssueIds = default(IList<System.Guid?>), IList<System.Guid?> priceMyTradeFeatureIds = default(IList<System.Guid?>), double? priceMyTradeInitialEstimate = default(double?), double? priceMyTradeReconditioningCostPaintAndPanel = default(double?), double? priceMyTradeReconditioningCostGrooming = default(double?), double? priceMyTradeReconditioningCostMechanical = default(double?), double? priceMyTradeReconditioningCostElectrical = default(double?), double? priceMyTradeReconditioningCostOther = default(double?), double? priceMyTradeFinanceOwingAmount = default(double?), bool? priceMyTradeFinanceOwingAmountEstimated = default(bool?), double? priceMyTradeRUCDue = default(double?), double? priceMyTradeValuation = default(double?), System.Guid? priceMyTradeAppraisedById = default(System.Guid?), DTOLookupInternal priceMyTradeExteriorCondition = default(DTOLookupInternal), DTOLookupInternal priceMyTradeInteriorCondition = default(DTOLookupInternal), DTOLookupInternal priceMyTradeTyresCondition = default(DTOLookupInternal), IList<DTOLookupExternal> priceMyTradeIssueLookups = default(IList<DTOLookupExternal>), IList<DTOLookupExternal> priceMyTradeFeatureLookups = default(IList<DTOLookupExternal>), DTOContactResult priceMyTradeAppraisedBy = default(DTOContactResult), string reference = default(string), System.DateTime? startDate = default(System.DateTime?), System.DateTime? completedDate = default(System.DateTime?), string status = default(string))
        {
            // Assignment order follows the parameter list and has no effect at runtime, since each
            // line copies one value. Keeping the two aligned makes a missed field easy to spot
            // when adding one, because the compiler does not flag a property left unassigned.
            Comment = comment;
            PriceMyTradeYear = priceMyTradeYear;
            PriceMyTradeYearCaption = priceMyTradeYearCaption;
            PriceMyTradeMake = priceMyTradeMake;
            PriceMyTradeModel = priceMyTradeModel;
            PriceMyTradeVariant = priceMyTradeVariant;
            PriceMyTradeOdometer = priceMyTradeOdometer;
            PriceMyTradeOdometerCaption = priceMyTradeOdometerCaption;
            PriceMyTradeTransmission = priceMyTradeTransmission;
            PriceMyTradeEngineSize = priceMyTradeEngineSize;
            PriceMyTradeEngineSizeCaption = priceMyTradeEngineSizeCaption;
            PriceMyTradeExtColor = priceMyTradeExtColor;
            PriceMyTradeRegNo = priceMyTradeRegNo;
            PriceMyTradeSellerComment = priceMyTradeSellerComment;
            PriceMyTradeValuerComment = priceMyTradeValuerComment;
            PriceMyTradeVehicleCaption = priceMyTradeVehicleCaption;
            // The image flags are copied one by one and there is no array, so a ninth image slot
            // would need a new parameter, assignment and property.
            PriceMyTradeImage1Exists = priceMyTradeImage1Exists;
            PriceMyTradeImage2Exists = priceMyTradeImage2Exists;
            PriceMyTradeImage3Exists = priceMyTradeImage3Exists;
            PriceMyTradeImage4Exists = priceMyTradeImage4Exists;
            PriceMyTradeImage5Exists = priceMyTradeImage5Exists;
            PriceMyTradeImage6Exists = priceMyTradeImage6Exists;
            PriceMyTradeImage7Exists = priceMyTradeImage7Exists;
            PriceMyTradeImage8Exists = priceMyTradeImage8Exists;
            PriceMyTradeVin = priceMyTradeVin;
            PriceMyTradeFuelType = priceMyTradeFuelType;
            PriceMyTradeLastService = priceMyTradeLastService;
            PriceMyTradeLicenceExpiryDate = priceMyTradeLicenceExpiryDate;
            PriceMyTradeWofExpiryDate = priceMyTradeWofExpiryDate;
            PriceMyTradeExteriorConditionEnum = priceMyTradeExteriorConditionEnum;
            PriceMyTradeInteriorConditionEnum = priceMyTradeInteriorConditionEnum;
            PriceMyTradeTyresConditionEnum = priceMyTradeTyresConditionEnum;
            PriceMyTradeInternalComments = priceMyTradeInternalComments;
            PriceMyTradeFinanceIsOwing = priceMyTradeFinanceIsOwing;
            PriceMyTradeFinancier = priceMyTradeFinancier;
            PriceMyTradeRUCApply = priceMyTradeRUCApply;
            PriceMyTradeRUCEndKm = priceMyTradeRUCEndKm;
            // The id lists are stored by reference, not copied. Later changes the caller makes to
            // the passed list appear in this object too, and a null argument leaves the property
            // null rather than an empty list.
            PriceMyTradeIssueIds = priceMyTradeIssueIds;
            PriceMyTradeFeatureIds = priceMyTradeFeatureIds;
            PriceMyTradeInitialEstimate = priceMyTradeInitialEstimate;
            PriceMyTradeReconditioningCostPaintAndPanel = priceMyTradeReconditioningCostPaintAndPanel;
            PriceMyTradeReconditioningCostGrooming = priceMyTradeReconditioningCostGrooming;
            PriceMyTradeReconditioningCostMechanical = priceMyTradeReconditioningCostMechanical;
            PriceMyTradeReconditioningCostElectrical = priceMyTradeReconditioningCostElectrical;
            PriceMyTradeReconditioningCostOther = priceMyTradeReconditioningCostOther;
            PriceMyTradeFinanceOwingAmount = priceMyTradeFinanceOwingAmount;
            PriceMyTradeFinanceOwingAmountEstimated = priceMyTradeFinanceOwingAmountEstimated;
            PriceMyTradeRUCDue = priceMyTradeRUCDue;
            PriceMyTradeValuation = priceMyTradeValuation;
            PriceMyTradeAppraisedById = priceMyTradeAppraisedById;
            // Nested condition objects are also kept by reference, so passing one instance to two
            // of these objects shares it between them.
            PriceMyTradeExteriorCondition = priceMyTradeExteriorCondition;
            PriceMyTradeInteriorCondition = priceMyTradeInteriorCondition;
            PriceMyTradeTyresCondition = priceMyTradeTyresCondition;
            // The lookup lists and the appraiser object follow the same by-reference rule as the
            // id lists above.
            PriceMyTradeIssueLookups = priceMyTradeIssueLookups;
            PriceMyTradeFeatureLookups = priceMyTradeFeatureLookups;
            PriceMyTradeAppraisedBy = priceMyTradeAppraisedBy;
            // The four fields shared with the other activity classes are set last, matching their
            // place at the end of the parameter list.
            Reference = reference;
            StartDate = startDate;
            CompletedDate = completedDate;
            Status = status;
        }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }
        /// <summary>
        /// Year is an int? with a separate caption string beside it, and odometer and engine size
        /// follow the same pattern. Neither half is derived from the other here, so a sender that
        /// updates one must update both.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeYear")]
        public int? PriceMyTradeYear { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeYearCaption")]
        public string PriceMyTradeYearCaption { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeMake")]
        public string PriceMyTradeMake { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeModel")]
        public string PriceMyTradeModel { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeVariant")]
        public string PriceMyTradeVariant { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeOdometer")]
        public int? PriceMyTradeOdometer { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeOdometerCaption")]
        public string PriceMyTradeOdometerCaption { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeTransmission")]
        public string PriceMyTradeTransmission { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeEngineSize")]
        public int? PriceMyTradeEngineSize { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeEngineSizeCaption")]
        public string PriceMyTradeEngineSizeCaption { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeExtColor")]
        public string PriceMyTradeExtColor { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeRegNo")]
        public string PriceMyTradeRegNo { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeSellerComment")]
        public string PriceMyTradeSellerComment { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeValuerComment")]
        public string PriceMyTradeValuerComment { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeVehicleCaption")]
        public string PriceMyTradeVehicleCaption { get; set; }
        /// <summary>
        /// Each image flag is a bool? with three states: true, false, and null for not given.
        /// Readers should decide explicitly before treating null as false.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeImage1Exists")]
        public bool? PriceMyTradeImage1Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeImage2Exists")]
        public bool? PriceMyTradeImage2Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeImage3Exists")]
        public bool? PriceMyTradeImage3Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeImage4Exists")]
        public bool? PriceMyTradeImage4Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeImage5Exists")]
        public bool? PriceMyTradeImage5Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeImage6Exists")]
        public bool? PriceMyTradeImage6Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeImage7Exists")]
        public bool? PriceMyTradeImage7Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeImage8Exists")]
        public bool? PriceMyTradeImage8Exists { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeVin")]
        public string PriceMyTradeVin { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeFuelType")]
        public string PriceMyTradeFuelType { get; set; }
        /// <summary>
        /// These three service and expiry dates are null when not given. Json.NET reads ISO 8601
        /// strings into DateTime by default, and the serializer's date settings decide how
        /// time-zone information is kept.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeLastService")]
        public System.DateTime? PriceMyTradeLastService { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeLicenceExpiryDate")]
        public System.DateTime? PriceMyTradeLicenceExpiryDate { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeWofExpiryDate")]
        public System.DateTime? PriceMyTradeWofExpiryDate { get; set; }
        /// <summary>
        /// Condition is held twice: as these three int? codes and, further down, as three nested
        /// lookup objects for exterior, interior and tyres. The class links neither to the other,
        /// so a code and an object that disagree are stored as they come.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeExteriorConditionEnum")]
        public int? PriceMyTradeExteriorConditionEnum { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeInteriorConditionEnum")]
        public int? PriceMyTradeInteriorConditionEnum { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeTyresConditionEnum")]
        public int? PriceMyTradeTyresConditionEnum { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeInternalComments")]
        public string PriceMyTradeInternalComments { get; set; }
        /// <summary>
        /// The finance fields are independent nullables: this flag, the financier, and further down
        /// the owing amount and its estimated flag. No amount is required when the flag is true.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeFinanceIsOwing")]
        public bool? PriceMyTradeFinanceIsOwing { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeFinancier")]
        public string PriceMyTradeFinancier { get; set; }
        /// <summary>
        /// RUCApply, RUCEndKm and, lower down, RUCDue form another loose group: an int? end figure
        /// and a double? due amount, with no rule linking them to the flag.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeRUCApply")]
        public bool? PriceMyTradeRUCApply { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeRUCEndKm")]
        public int? PriceMyTradeRUCEndKm { get; set; }
        /// <summary>
        /// Guid? elements let a JSON list hold null entries. The issue and feature id lists have
        /// lookup-list counterparts further down, and no link is kept between the two.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeIssueIds")]
        public IList<System.Guid?> PriceMyTradeIssueIds { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeFeatureIds")]
        public IList<System.Guid?> PriceMyTradeFeatureIds { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeInitialEstimate")]
        public double? PriceMyTradeInitialEstimate { get; set; }
        /// <summary>
        /// The five reconditioning costs are stored separately, with no total kept here, so a
        /// caller summing them must choose how to treat nulls. For example, 400.0 paint and panel
        /// plus 150.0 grooming, with the other three null and each taken as 0 via ?? 0, gives
        /// 550.0.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeReconditioningCostPaintAndPanel")]
        public double? PriceMyTradeReconditioningCostPaintAndPanel { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeReconditioningCostGrooming")]
        public double? PriceMyTradeReconditioningCostGrooming { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeReconditioningCostMechanical")]
        public double? PriceMyTradeReconditioningCostMechanical { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeReconditioningCostElectrical")]
        public double? PriceMyTradeReconditioningCostElectrical { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeReconditioningCostOther")]
        public double? PriceMyTradeReconditioningCostOther { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeFinanceOwingAmount")]
        public double? PriceMyTradeFinanceOwingAmount { get; set; }
        /// <summary>
        /// Marks whether the owing amount above is an estimate; as a bool?, it can stay unset even
        /// when the amount is present.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeFinanceOwingAmountEstimated")]
        public bool? PriceMyTradeFinanceOwingAmountEstimated { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeRUCDue")]
        public double? PriceMyTradeRUCDue { get; set; }
        /// <summary>
        /// The valuation is separate from the initial estimate, and nothing here derives either one
        /// from the other or from the reconditioning costs.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeValuation")]
        public double? PriceMyTradeValuation { get; set; }
        /// <summary>
        /// The appraiser is given as an id here and as a nested contact object lower down, and
        /// either may be null without the other.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeAppraisedById")]
        public System.Guid? PriceMyTradeAppraisedById { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeExteriorCondition")]
        public DTOLookupInternal PriceMyTradeExteriorCondition { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeInteriorCondition")]
        public DTOLookupInternal PriceMyTradeInteriorCondition { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeTyresCondition")]
        public DTOLookupInternal PriceMyTradeTyresCondition { get; set; }
        /// <summary>
        /// For these lookup lists, an empty JSON array gives an empty list, while a missing key
        /// leaves the property null, so readers need to handle both before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "priceMyTradeIssueLookups")]
        public IList<DTOLookupExternal> PriceMyTradeIssueLookups { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeFeatureLookups")]
        public IList<DTOLookupExternal> PriceMyTradeFeatureLookups { get; set; }
        [JsonProperty(PropertyName = "priceMyTradeAppraisedBy")]
        public DTOContactResult PriceMyTradeAppraisedBy { get; set; }
        /// <summary>
        /// The last four properties repeat the names, types and keys used in the follow-up, email,
        /// SMS and note classes. There is no shared base class or interface, so a change to one
        /// must be repeated by hand in each.
        /// </summary>
        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }
        [JsonProperty(PropertyName = "startDate")]
        public System.DateTime? StartDate { get; set; }
        /// <summary>
        /// Completion and start times are independent: nothing here checks that one follows the
        /// other, and either can be null.
        /// </summary>
        [JsonProperty(PropertyName = "completedDate")]
        public System.DateTime? CompletedDate { get; set; }
        /// <summary>
        /// Status is free text, and this class enforces no set of allowed values.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }
}
