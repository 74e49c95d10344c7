#pragma warning disable

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs {
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class CarRequest : VehicleRequest
    {
        [Newtonsoft.Json.JsonPropertyAttribute("certifiedPreOwnedProgramId", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public System.Nullable<int> CertifiedPreOwnedProgramId { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("cylinderCapacity", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 32767)]
        public int CylinderCapacity { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("identificationDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Identification IdentificationDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("interiorDetails", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string InteriorDetails { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("odometer", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int Odometer { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orcAmount", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1.7976931348623157E+308)]
        public decimal OrcAmount { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("orcIncluded", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OrcIncluded { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("transmissionId", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int TransmissionId { get; set; }
    }
}
