namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs{
	using System = global::System;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	public class ManufacturerMetadataResponse
	{
		private int _id;
		private System.Collections.Generic.ICollection<int> _categoriesSupported;
		private System.Collections.Generic.ICollection<string> _externalNames;
		private string _name;
		private System.Collections.Generic.ICollection<CertifiedPreOwnedProgram> _certifiedPreOwnedPrograms;
		private System.Collections.Generic.ICollection<ModelMetadata> _models;
		
		[Newtonsoft.Json.JsonPropertyAttribute("id", Required = Newtonsoft.Json.Required.DisallowNull, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public int Id
		{
			get
			{
				return this._id;
			}
			
			set
			{
				this._id = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("categoriesSupported", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<int> CategoriesSupported
		{
			get
			{
				return this._categoriesSupported;
			}
			
			set
			{
				this._categoriesSupported = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("externalNames", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<string> ExternalNames
		{
			get
			{
				return this._externalNames;
			}
			
			set
			{
				this._externalNames = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("name", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public string Name
		{
			get
			{
				return this._name;
			}
			
			set
			{
				this._name = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("certifiedPreOwnedPrograms", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<CertifiedPreOwnedProgram> CertifiedPreOwnedPrograms
		{
			get
			{
				return this._certifiedPreOwnedPrograms;
			}
			
			set
			{
				this._certifiedPreOwnedPrograms = value;
			}
		}
		
		[Newtonsoft.Json.JsonPropertyAttribute("models", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
		public System.Collections.Generic.ICollection<ModelMetadata> Models
		{
			get
			{
				return this._models;
			}
			
			set
			{
				this._models = value;
			}
		}
	}
}
