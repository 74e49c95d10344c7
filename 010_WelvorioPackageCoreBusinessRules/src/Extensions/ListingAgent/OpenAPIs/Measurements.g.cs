namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs{
	using System = global::System;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class Measurements
	{
		private Measurement _height;
		private Measurement _length;
		private Measurement _width;
		
		[Newtonsoft.Json.JsonPropertyAttribute("height", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Measurement Height
		{
			get
			{
				return this._height;
			}
			
			set
			{
				this._height = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("length", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Measurement Length
		{
			get
			{
				return this._length;
			}
			
			set
			{
				this._length = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("width", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public Measurement Width
		{
			get
			{
				return this._width;
			}
			
			set
			{
				this._width = value;
			}
		}
	}
}
