namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs{
	using System = global::System;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class Measurement
	{
		private UnitOfMeasurementEnum _unitOfMeasurement;
		private decimal _value;
		
		[Newtonsoft.Json.JsonPropertyAttribute("unitOfMeasurement", Required = Newtonsoft.Json.Required.Always)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
		public UnitOfMeasurementEnum UnitOfMeasurement
		{
			get
			{
				return this._unitOfMeasurement;
			}
			
			set
			{
				this._unitOfMeasurement = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("value", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public decimal Value
		{
			get
			{
				return this._value;
			}
			
			set
			{
				this._value = value;
			}
		}
	}
}
