namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    
    public partial class DTOProduct
    {
        /// <summary>
        /// Initializes a new instance of the DTOProduct class.
        /// </summary>
        public DTOProduct()
        {
            // CustomInit is removed by the compiler when no other part of this partial class
            // implements it.
            CustomInit();
        }
    
        /// <summary>
        /// Initializes a new instance of the DTOProduct class.
        /// </summary>
        public DTOProduct(System.Guid? id = default(System.Guid?), string caption = default(string), string description = default(string), double? saleAmount = default(double?))
        {
            Id = id;
            Caption = caption;
            Description = description;
            SaleAmount = saleAmount;
            // CustomInit runs after the assignments so it can override them.
            CustomInit();
        }
    
        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();
    
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }
    
        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }
    
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
    
        /// <summary>
        /// A double, so a price such as 0.1 is held only approximately.
        /// </summary>
        [JsonProperty(PropertyName = "saleAmount")]
        public double? SaleAmount { get; set; }
    }
}
