/*
 * Carries a sale's twelve free-text custom fields, keyed by the sale's id and number, as a
 * Json.NET data object that holds values and applies no rules. It is built either empty, for the
 * serializer to fill property by property, or through the constructor whose every argument is
 * optional. DTOSaleDetails embeds it under "customFields".
 */
using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Microsoft.Rest.TransientFaultHandling;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// SaleCustomFields DTO 
    /// </summary>
    public class DTOSaleCustomFields
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleCustomFields class.
        /// </summary>
        public DTOSaleCustomFields()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleCustomFields class.
        /// </summary>
        public DTOSaleCustomFields(Guid? saleId = default(Guid?), int? saleNo = default(int?), string customField1 = default(string), string customField2 = default(string), string customField3 = default(string), string customField4 = default(string), string customField5 = default(string), string customField6 = default(string), string customField7 = default(string), string customField8 = default(string), string customField9 = default(string), string customField10 = default(string), string customField11 = default(string), string customField12 = default(string))
        {
            // Each argument is copied straight to its property with no checks, so an omitted
            // argument leaves its property null, exactly as the parameterless constructor does.
            SaleId = saleId;
            SaleNo = saleNo;
            CustomField1 = customField1;
            CustomField2 = customField2;
            CustomField3 = customField3;
            CustomField4 = customField4;
            CustomField5 = customField5;
            CustomField6 = customField6;
            CustomField7 = customField7;
            CustomField8 = customField8;
            CustomField9 = customField9;
            CustomField10 = customField10;
            CustomField11 = customField11;
            CustomField12 = customField12;
        }

        /// <summary>
        /// The JsonProperty names fix the wire format: renaming a C# property is harmless, but
        /// changing one of these strings breaks round trips with JSON that uses the old key.
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        /// <summary>
        /// Nullable, so a JSON payload that omits saleNo or sends null leaves this null rather than
        /// 0.
        /// </summary>
        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        /// <summary>
        /// The twelve slots are plain strings with no length or content rule here; an unset slot is
        /// null, which Json.NET's default settings write out as an explicit null.
        /// </summary>
        [JsonProperty(PropertyName = "customField1")]
        public string CustomField1 { get; set; }

        [JsonProperty(PropertyName = "customField2")]
        public string CustomField2 { get; set; }

        [JsonProperty(PropertyName = "customField3")]
        public string CustomField3 { get; set; }

        [JsonProperty(PropertyName = "customField4")]
        public string CustomField4 { get; set; }

        [JsonProperty(PropertyName = "customField5")]
        public string CustomField5 { get; set; }

        [JsonProperty(PropertyName = "customField6")]
        public string CustomField6 { get; set; }

        [JsonProperty(PropertyName = "customField7")]
        public string CustomField7 { get; set; }

        [JsonProperty(PropertyName = "customField8")]
        public string CustomField8 { get; set; }

        [JsonProperty(PropertyName = "customField9")]
        public string CustomField9 { get; set; }

        [JsonProperty(PropertyName = "customField10")]
        public string CustomField10 { get; set; }

        [JsonProperty(PropertyName = "customField11")]
        public string CustomField11 { get; set; }

        [JsonProperty(PropertyName = "customField12")]
        public string CustomField12 { get; set; }
    }
}
