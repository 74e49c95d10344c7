using Newtonsoft.Json;
using System;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A DTO for the Image File Path 
    /// </summary>
    public class DTOImageFilePath
    {
        /// <summary>
        /// Json.NET uses this constructor when reading. Every field stays null unless the JSON
        /// supplies it.
        /// </summary>
        public DTOImageFilePath() { }

        /// <summary>
        /// PhysicalPath is typed object, so Json.NET gives back whatever the JSON holds: a boxed
        /// primitive, or a JToken for objects and arrays. Code that reads it must check the runtime
        /// type before casting.
        /// </summary>
        public DTOImageFilePath(bool? isAzureImage = default(bool?), object physicalPath = default(object), string uri = default(string), string fileName = default(string), int? sequence = default(int?))
        {
            IsAzureImage = isAzureImage;
            PhysicalPath = physicalPath;
            Uri = uri;
            FileName = fileName;
            // Sequence is stored as given, with no uniqueness or ordering enforced among several
            // paths.
            Sequence = sequence;
        }

        /// <summary>
        /// Gets or sets isAzureImage.
        /// </summary>
        [JsonProperty(PropertyName = "isAzureImage")]
        public bool? IsAzureImage { get; set; }

        /// <summary>
        /// Gets or sets physicalPath.
        /// </summary>
        [JsonProperty(PropertyName = "physicalPath")]
        public object PhysicalPath { get; set; }

        /// <summary>
        /// Gets or sets uri.
        /// </summary>
        [JsonProperty(PropertyName = "uri")]
        public string Uri { get; set; }

        /// <summary>
        /// Gets or sets fileName.
        /// </summary>
        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets sequence.
        /// </summary>
        [JsonProperty(PropertyName = "sequence")]
        public int? Sequence { get; set; }


    }
}
