/*
 * Describes one stored image for JSON transfer: a flag, a physical path, a URI, a file name and a
 * sequence number. All fields are nullable and independent. The class does not check that the path
 * and URI agree or that the flag matches either one.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public class DTOImageFilePath
    {
        /// <summary>
        /// Initializes a new instance of the DTOImageFilePath class.
        /// </summary>
        public DTOImageFilePath() { }

        /// <summary>
        /// Initializes a new instance of the DTOImageFilePath class.
        /// </summary>
        public DTOImageFilePath(bool? isAzureImage = default(bool?), object physicalPath = default(object), string uri = default(string), string fileName = default(string), int? sequence = default(int?))
        {
            IsAzureImage = isAzureImage;
            // PhysicalPath is typed object, so Json.NET fills it with whatever the JSON holds. A
            // string arrives as a string, and a JSON object arrives as a JObject, so readers must
            // check the runtime type.
            PhysicalPath = physicalPath;
            Uri = uri;
            FileName = fileName;
            Sequence = sequence;
        }

        [JsonProperty(PropertyName = "isAzureImage")]
        public bool? IsAzureImage { get; set; }

        [JsonProperty(PropertyName = "physicalPath")]
        public object PhysicalPath { get; set; }

        [JsonProperty(PropertyName = "uri")]
        public string Uri { get; set; }

        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Sequence is only stored. Nothing here sorts or renumbers images by it.
        /// </summary>
        [JsonProperty(PropertyName = "sequence")]
        public int? Sequence { get; set; }

    }
}
