/*
 * Holds one purchase order for JSON transport. It covers the order number and date, expense type,
 * category, vehicle, dealership, supplier and part, quantity and tax figures, status, the
 * actioned, created and modified stamps, a closed flag and a description. Each reference appears
 * twice, once as a Guid id or int code and once as a nested object (a lookup, DTOTaxStatus,
 * DTOVehicleSummary, DTOContactResult or DTOPartResult), and each is filled independently. The
 * class does no calculation, and construction copies each argument before calling CustomInit.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    /// <summary>
    /// Represents a record of items coming into or leaving your dealership
    /// that cost you money.
    /// </summary>
    public partial class DTOPurchaseOrder
    {
        /// <summary>
        /// Initializes a new instance of the DTOPurchaseOrder class.
        /// </summary>
        public DTOPurchaseOrder()
        {
            // Unless CustomInit has a body that sets values, this constructor leaves every
            // property null. The JSON serializer uses it before assigning properties from the
            // payload.
            CustomInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the DTOPurchaseOrder class.
        /// </summary>
        public DTOPurchaseOrder(System.Guid? id = default(System.Guid?), int? orderNo = default(int?), System.DateTime? orderDate = default(System.DateTime?), int? expenseTypeEnum = default(int?), System.Guid? categoryId = default(System.Guid?), System.Guid? vehicleId = default(System.Guid?), System.Guid? dealershipId = default(System.Guid?), System.Guid? supplierId = default(System.Guid?), System.Guid? partId = default(System.Guid?), double? partQty = default(double?), int? taxStatusEnum = default(int?), double? orderTaxRate = default(double?), double? orderAmount = default(double?), double? orderTaxAmount = default(double?), int? orderStatusEnum = default(int?), System.Guid? actionedById = default(System.Guid?), System.DateTime? actionedDate = default(System.DateTime?), bool? isClosed = default(bool?), System.Guid? createdById = default(System.Guid?), System.Guid? modifiedById = default(System.Guid?), string description = default(string), System.DateTime? createdDate = default(System.DateTime?), System.DateTime? modifiedDate = default(System.DateTime?), DTOLookupInternal expenseType = default(DTOLookupInternal), DTOTaxStatus taxStatus = default(DTOTaxStatus), DTOLookupInternal orderStatus = default(DTOLookupInternal), DTOLookupExternal category = default(DTOLookupExternal), DTOVehicleSummary vehicle = default(DTOVehicleSummary), DTOContactResult dealership = default(DTOContactResult), DTOContactResult supplier = default(DTOContactResult), DTOPartResult part = default(DTOPartResult), DTOContactResult createdBy = default(DTOContactResult), DTOContactResult modifiedBy = default(DTOContactResult), DTOContactResult actionedBy = default(DTOContactResult))
        {
            // All 34 parameters default to null. A call with only orderNo: 7 and partQty: 2.5 sets
            // those two and leaves the other 32 properties null. Many adjacent parameters share
            // the Guid? or double? type, so a positional call with a reordered argument list can
            // compile while swapping values.
            Id = id;
            OrderNo = orderNo;
            OrderDate = orderDate;
            ExpenseTypeEnum = expenseTypeEnum;
            CategoryId = categoryId;
            VehicleId = vehicleId;
            DealershipId = dealershipId;
            SupplierId = supplierId;
            PartId = partId;
            // PartQty is a double, so fractional quantities such as 2.5 are accepted. No check
            // ties the quantity to PartId or Part.
            PartQty = partQty;
            TaxStatusEnum = taxStatusEnum;
            // OrderTaxRate, OrderAmount and OrderTaxAmount are independent doubles. Nothing here
            // multiplies the rate by the amount or derives the tax amount, so editing one leaves
            // the others unchanged and they can disagree.
            OrderTaxRate = orderTaxRate;
            OrderAmount = orderAmount;
            OrderTaxAmount = orderTaxAmount;
            OrderStatusEnum = orderStatusEnum;
            ActionedById = actionedById;
            ActionedDate = actionedDate;
            IsClosed = isClosed;
            CreatedById = createdById;
            ModifiedById = modifiedById;
            Description = description;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            // Nested objects are stored by reference. If one DTOContactResult is passed for both
            // createdBy and modifiedBy, a change made through either property shows in both.
            ExpenseType = expenseType;
            TaxStatus = taxStatus;
            OrderStatus = orderStatus;
            Category = category;
            Vehicle = vehicle;
            Dealership = dealership;
            Supplier = supplier;
            Part = part;
            CreatedBy = createdBy;
            ModifiedBy = modifiedBy;
            ActionedBy = actionedBy;
            CustomInit();
        }
    
        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    
        /// <summary>
        /// JSON names are camel case. The nested objects further down have their own names,
        /// distinct from the id and code fields, so a payload may carry either form, both or
        /// neither.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }
    
        [JsonProperty(PropertyName = "orderNo")]
        public int? OrderNo { get; set; }
    
        [JsonProperty(PropertyName = "orderDate")]
        public System.DateTime? OrderDate { get; set; }
    
        [JsonProperty(PropertyName = "expenseTypeEnum")]
        public int? ExpenseTypeEnum { get; set; }
    
        [JsonProperty(PropertyName = "categoryId")]
        public System.Guid? CategoryId { get; set; }
    
        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }
    
        [JsonProperty(PropertyName = "dealershipId")]
        public System.Guid? DealershipId { get; set; }
    
        [JsonProperty(PropertyName = "supplierId")]
        public System.Guid? SupplierId { get; set; }
    
        [JsonProperty(PropertyName = "partId")]
        public System.Guid? PartId { get; set; }
    
        /// <summary>
        /// A null PartQty means no quantity was supplied; it is not treated as zero anywhere in
        /// this class.
        /// </summary>
        [JsonProperty(PropertyName = "partQty")]
        public double? PartQty { get; set; }
    
        [JsonProperty(PropertyName = "taxStatusEnum")]
        public int? TaxStatusEnum { get; set; }
    
        [JsonProperty(PropertyName = "orderTaxRate")]
        public double? OrderTaxRate { get; set; }
    
        [JsonProperty(PropertyName = "orderAmount")]
        public double? OrderAmount { get; set; }
    
        [JsonProperty(PropertyName = "orderTaxAmount")]
        public double? OrderTaxAmount { get; set; }
    
        [JsonProperty(PropertyName = "orderStatusEnum")]
        public int? OrderStatusEnum { get; set; }
    
        [JsonProperty(PropertyName = "actionedById")]
        public System.Guid? ActionedById { get; set; }
    
        /// <summary>
        /// ActionedDate and ActionedById are set independently, so one can be present without the
        /// other.
        /// </summary>
        [JsonProperty(PropertyName = "actionedDate")]
        public System.DateTime? ActionedDate { get; set; }
    
        /// <summary>
        /// IsClosed is a separate flag from OrderStatusEnum and OrderStatus, and nothing in the
        /// class keeps the flag consistent with the status.
        /// </summary>
        [JsonProperty(PropertyName = "isClosed")]
        public bool? IsClosed { get; set; }
    
        [JsonProperty(PropertyName = "createdById")]
        public System.Guid? CreatedById { get; set; }
    
        [JsonProperty(PropertyName = "modifiedById")]
        public System.Guid? ModifiedById { get; set; }
    
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    
        /// <summary>
        /// DateTime carries a Kind but no offset. Whether values read from JSON end up local, UTC
        /// or unspecified depends on the serializer settings in use.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }
    
        [JsonProperty(PropertyName = "modifiedDate")]
        public System.DateTime? ModifiedDate { get; set; }
    
        [JsonProperty(PropertyName = "expenseType")]
        public DTOLookupInternal ExpenseType { get; set; }
    
        [JsonProperty(PropertyName = "taxStatus")]
        public DTOTaxStatus TaxStatus { get; set; }
    
        [JsonProperty(PropertyName = "orderStatus")]
        public DTOLookupInternal OrderStatus { get; set; }
    
        [JsonProperty(PropertyName = "category")]
        public DTOLookupExternal Category { get; set; }
    
        /// <summary>
        /// The vehicle summary may be null while VehicleId is set, or the reverse, because each
        /// comes from its own field.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOVehicleSummary Vehicle { get; set; }
    
        [JsonProperty(PropertyName = "dealership")]
        public DTOContactResult Dealership { get; set; }
    
        [JsonProperty(PropertyName = "supplier")]
        public DTOContactResult Supplier { get; set; }
    
        /// <summary>
        /// Part nests a DTOPartResult, which itself nests a supplier contact, a category and two
        /// tax statuses, so one order can carry several levels of objects in its JSON.
        /// </summary>
        [JsonProperty(PropertyName = "part")]
        public DTOPartResult Part { get; set; }
    
        [JsonProperty(PropertyName = "createdBy")]
        public DTOContactResult CreatedBy { get; set; }
    
        [JsonProperty(PropertyName = "modifiedBy")]
        public DTOContactResult ModifiedBy { get; set; }
    
        /// <summary>
        /// ActionedBy is filled from its own argument or JSON field, so it can name a different
        /// contact than ActionedById, or be null while the id is set.
        /// </summary>
        [JsonProperty(PropertyName = "actionedBy")]
        public DTOContactResult ActionedBy { get; set; }
    }
}
