/*
 * Describes one vehicle image entry bound to camelCase JSON keys through Newtonsoft.Json. It holds
 * a flag, a path, a URI string, a file name and an order number, with a parameterless constructor
 * for Json.NET and an all-optional one for code.
 */
using Newtonsoft.Json;

#pragma warning disable 1591

namespace Elbelio.Api.Models
{
    public class DTOWholesaleVehicleImageFilepath
    {
        /// <summary>
        /// Default constructor for Json Serializer.
        /// </summary>
        public DTOWholesaleVehicleImageFilepath() {}

        /// <summary>
        /// Full constructor.
        /// </summary>
        public DTOWholesaleVehicleImageFilepath(bool? isAzureImage = default, object physicalPath = default, string uri = default, string fileName = default, int? sequence = default)
        {
            IsAzureImage = isAzureImage;
            PhysicalPath = physicalPath;
            Uri = uri;
            FileName = fileName;
            Sequence = sequence;
        }

        [JsonProperty(PropertyName = "isAzureImage")]
        public bool? IsAzureImage { get; set; }

        /// <summary>
        /// Typed as object, so Json.NET keeps whatever token arrives, such as a string or a
        /// JObject, and readers must check its runtime type.
        /// </summary>
        [JsonProperty(PropertyName = "physicalPath")]
        public object PhysicalPath { get; set; }

        [JsonProperty(PropertyName = "uri")]
        public string Uri { get; set; }

        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Sequence is carried as given; this type neither sorts by it nor checks for gaps or
        /// duplicates.
        /// </summary>
        [JsonProperty(PropertyName = "sequence")]
        public int? Sequence { get; set; }
    }
}
#pragma warning restore 1591
