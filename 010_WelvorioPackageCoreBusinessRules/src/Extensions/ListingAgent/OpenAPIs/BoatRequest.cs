
namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    using System = global::System;
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class BoatRequest : VehicleRequest
    {
        [Newtonsoft.Json.JsonProperty("beam", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Beam { get; set; }
    
        [Newtonsoft.Json.JsonProperty("constructionTypeId", Required = Newtonsoft.Json.Required.Always), System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int ConstructionTypeId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("displacement", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Displacement { get; set; }
    
        [Newtonsoft.Json.JsonProperty("draft", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Draft { get; set; }
    
        [Newtonsoft.Json.JsonProperty("engineDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), System.ComponentModel.DataAnnotations.StringLength(60)]
        public string EngineDetails { get; set; }
    
        [Newtonsoft.Json.JsonProperty("engineHours", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int EngineHours { get; set; }
    
        [Newtonsoft.Json.JsonProperty("fuelCapacity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement FuelCapacity { get; set; }
    
        [Newtonsoft.Json.JsonProperty("horsepower", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), System.ComponentModel.DataAnnotations.Range(0, 1.7976931348623157E+308)]
        public decimal Horsepower { get; set; }
    
        [Newtonsoft.Json.JsonProperty("length", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement Length { get; set; }
    
        [Newtonsoft.Json.JsonProperty("locationId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore), System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public System.Nullable<int> LocationId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("propulsionId", Required = Newtonsoft.Json.Required.Always), System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int PropulsionId { get; set; }
    
        [Newtonsoft.Json.JsonProperty("waterCapacity", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Measurement WaterCapacity { get; set; }
    
    }
}
