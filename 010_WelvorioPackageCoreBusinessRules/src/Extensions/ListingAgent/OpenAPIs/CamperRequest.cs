namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs
{
    using System = global::System;
    
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
    public class CamperRequest : Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.VehicleRequest
    {
        private string _axleConfig;
        private int? _berth;
        private int _cylinderCapacity;
        private string _differential;
        private string _engineDetails;
        private decimal _horsepower;
        private Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Identification _identificationDetails;
        private string _interiorDetails;
        private System.Collections.Generic.ICollection<int> _layout = new System.Collections.ObjectModel.Collection<int>();
        private int _odometer;
        private decimal _orcAmount;
        private bool _orcIncluded;
        private bool _selfContained;
        private int _transmissionId;
        private string _tyreSize;
        private Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Weights _weightDetails;
        private Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Measurement _wheelbase;
        private Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Measurements _vehicleMeasurements;
        
        [Newtonsoft.Json.JsonPropertyAttribute("axleConfig", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string AxleConfig
        {
            get
            {
                return _axleConfig;
            }
            set
            {
                _axleConfig = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("berth", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 10)]
        public int? Berth
        {
            get
            {
                return _berth;
            }
            set
            {
                _berth = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("cylinderCapacity", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 32767)]
        public int CylinderCapacity
        {
            get
            {
                return _cylinderCapacity;
            }
            set
            {
                _cylinderCapacity = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("differential", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(40)]
        public string Differential
        {
            get
            {
                return _differential;
            }
            set
            {
                _differential = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("engineDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(60)]
        public string EngineDetails
        {
            get
            {
                return _engineDetails;
            }
            set
            {
                _engineDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("horsepower", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1.7976931348623157E+308)]
        public decimal Horsepower
        {
            get
            {
                return _horsepower;
            }
            set
            {
                _horsepower = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("identificationDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Identification IdentificationDetails
        {
            get
            {
                return _identificationDetails;
            }
            set
            {
                _identificationDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("interiorDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string InteriorDetails
        {
            get
            {
                return _interiorDetails;
            }
            set
            {
                _interiorDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("layout", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.Generic.ICollection<int> Layout
        {
            get
            {
                return _layout;
            }
            set
            {
                _layout = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("odometer", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 2147483647)]
        public int Odometer
        {
            get
            {
                return _odometer;
            }
            set
            {
                _odometer = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("orcAmount", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.Range(0, 1.7976931348623157E+308)]
        public decimal OrcAmount
        {
            get
            {
                return _orcAmount;
            }
            set
            {
                _orcAmount = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("orcIncluded", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OrcIncluded
        {
            get
            {
                return _orcIncluded;
            }
            set
            {
                _orcIncluded = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("selfContained", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool SelfContained
        {
            get
            {
                return _selfContained;
            }
            set
            {
                _selfContained = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("transmissionId", Required=Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Range(1, 2147483647)]
        public int TransmissionId
        {
            get
            {
                return _transmissionId;
            }
            set
            {
                _transmissionId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tyreSize", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string TyreSize
        {
            get
            {
                return _tyreSize;
            }
            set
            {
                _tyreSize = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("weightDetails", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Weights WeightDetails
        {
            get
            {
                return _weightDetails;
            }
            set
            {
                _weightDetails = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("wheelbase", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Measurement Wheelbase
        {
            get
            {
                return _wheelbase;
            }
            set
            {
                _wheelbase = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("vehicleMeasurements", Required=Newtonsoft.Json.Required.Default, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.Measurements VehicleMeasurements
        {
            get
            {
                return _vehicleMeasurements;
            }
            set
            {
                _vehicleMeasurements = value;
            }
        }
    }
}
