/*
 * Carries file bytes and their metadata as a JSON-mapped record: content type, download name,
 * last-modified time, entity tag and a range-processing flag. Newtonsoft.Json writes FileContents
 * as a base64 string and reads it back from one, and EntityTag nests the EntityTagHeaderValue
 * shape.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class FileContentResult
    {
        /// <summary>
        /// Initializes a new instance of the FileContentResult class.
        /// </summary>
        public FileContentResult()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the FileContentResult class.
        /// </summary>
        public FileContentResult(byte[] fileContents = default(byte[]), string contentType = default(string), string fileDownloadName = default(string), System.DateTime? lastModified = default(System.DateTime?), EntityTagHeaderValue entityTag = default(EntityTagHeaderValue), bool? enableRangeProcessing = default(bool?))
        {
            FileContents = fileContents;
            ContentType = contentType;
            FileDownloadName = fileDownloadName;
            LastModified = lastModified;
            EntityTag = entityTag;
            EnableRangeProcessing = enableRangeProcessing;
            // CustomInit runs after the six assignments and can overwrite any of them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "fileContents")]
        public byte[] FileContents { get; set; }

        /// <summary>
        /// ContentType has a private setter, so outside code can set it only through the
        /// constructor. Newtonsoft.Json can still fill it from JSON because the property carries
        /// JsonProperty.
        /// </summary>
        [JsonProperty(PropertyName = "contentType")]
        public string ContentType { get; private set; }

        [JsonProperty(PropertyName = "fileDownloadName")]
        public string FileDownloadName { get; set; }

        [JsonProperty(PropertyName = "lastModified")]
        public System.DateTime? LastModified { get; set; }

        [JsonProperty(PropertyName = "entityTag")]
        public EntityTagHeaderValue EntityTag { get; set; }

        [JsonProperty(PropertyName = "enableRangeProcessing")]
        public bool? EnableRangeProcessing { get; set; }

    }
}
