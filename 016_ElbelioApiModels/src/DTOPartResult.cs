/*
 * Describes one part for JSON transport: its identifier, name and description, preferred supplier,
 * category, and purchase and sale amounts with their tax statuses. Several facts appear twice,
 * once as a Guid or int code and once as a nested object: PrefSupplierId with PrefSupplier,
 * CategoryId with Category, and each tax status code with its DTOTaxStatus. Nothing in the class
 * keeps each pair in step. Construction copies the arguments into the properties and ends with
 * CustomInit.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    /// <summary>
    /// Represents a record of differents items coming into or leaving your
    /// dealership that cost you money.
    /// </summary>
    public partial class DTOPartResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOPartResult class.
        /// </summary>
        public DTOPartResult()
        {
            CustomInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the DTOPartResult class.
        /// </summary>
        public DTOPartResult(System.Guid? id = default(System.Guid?), System.Guid? prefSupplierId = default(System.Guid?), string name = default(string), string description = default(string), System.Guid? categoryId = default(System.Guid?), double? purAmount = default(double?), int? purTaxStatusEnum = default(int?), double? saleAmount = default(double?), int? saleTaxStatusEnum = default(int?), DTOContactResult prefSupplier = default(DTOContactResult), DTOLookupExternal category = default(DTOLookupExternal), DTOTaxStatus purTaxStatus = default(DTOTaxStatus), DTOTaxStatus saleTaxStatus = default(DTOTaxStatus))
        {
            // No argument is checked. A prefSupplierId naming a different contact than
            // prefSupplier, or a negative amount, is stored exactly as given.
            Id = id;
            PrefSupplierId = prefSupplierId;
            Name = name;
            Description = description;
            CategoryId = categoryId;
            PurAmount = purAmount;
            PurTaxStatusEnum = purTaxStatusEnum;
            SaleAmount = saleAmount;
            SaleTaxStatusEnum = saleTaxStatusEnum;
            // Nested objects are stored by reference, so the same DTOTaxStatus passed for both
            // purTaxStatus and saleTaxStatus becomes one shared instance.
            PrefSupplier = prefSupplier;
            Category = category;
            PurTaxStatus = purTaxStatus;
            SaleTaxStatus = saleTaxStatus;
            CustomInit();
        }
    
        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }
    
        [JsonProperty(PropertyName = "prefSupplierId")]
        public System.Guid? PrefSupplierId { get; set; }
    
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    
        [JsonProperty(PropertyName = "categoryId")]
        public System.Guid? CategoryId { get; set; }
    
        /// <summary>
        /// PurAmount and SaleAmount are doubles, so decimal prices are held approximately. No
        /// margin or tax is derived from them here.
        /// </summary>
        [JsonProperty(PropertyName = "purAmount")]
        public double? PurAmount { get; set; }
    
        [JsonProperty(PropertyName = "purTaxStatusEnum")]
        public int? PurTaxStatusEnum { get; set; }
    
        [JsonProperty(PropertyName = "saleAmount")]
        public double? SaleAmount { get; set; }
    
        [JsonProperty(PropertyName = "saleTaxStatusEnum")]
        public int? SaleTaxStatusEnum { get; set; }
    
        [JsonProperty(PropertyName = "prefSupplier")]
        public DTOContactResult PrefSupplier { get; set; }
    
        [JsonProperty(PropertyName = "category")]
        public DTOLookupExternal Category { get; set; }
    
        /// <summary>
        /// Either side of a tax status pair may be null while the other is set, because each is
        /// filled only from its own JSON field or argument.
        /// </summary>
        [JsonProperty(PropertyName = "purTaxStatus")]
        public DTOTaxStatus PurTaxStatus { get; set; }
    
        [JsonProperty(PropertyName = "saleTaxStatus")]
        public DTOTaxStatus SaleTaxStatus { get; set; }
    }
}
