/*
 * Describes a file's metadata (content type, disposition, headers, length, name and file name) as
 * a JSON-mapped record that holds no file bytes. Every property has a private setter, so values
 * come only from the constructor, CustomInit or Newtonsoft.Json deserialization. Deserialization
 * can use those setters because each property carries JsonProperty.
 */
namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    public partial class IFormFile
    {
        /// <summary>
        /// Initializes a new instance of the IFormFile class.
        /// </summary>
        public IFormFile()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the IFormFile class.
        /// </summary>
        public IFormFile(string contentType = default(string), string contentDisposition = default(string), IDictionary<string, IList<string>> headers = default(IDictionary<string, IList<string>>), long? length = default(long?), string name = default(string), string fileName = default(string))
        {
            ContentType = contentType;
            ContentDisposition = contentDisposition;
            Headers = headers;
            Length = length;
            Name = name;
            FileName = fileName;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "contentType")]
        public string ContentType { get; private set; }

        [JsonProperty(PropertyName = "contentDisposition")]
        public string ContentDisposition { get; private set; }

        /// <summary>
        /// Headers maps each header name to a list of values, so a repeated header keeps every
        /// value in order. A missing "headers" field leaves the dictionary null rather than empty.
        /// </summary>
        [JsonProperty(PropertyName = "headers")]
        public IDictionary<string, IList<string>> Headers { get; private set; }

        [JsonProperty(PropertyName = "length")]
        public long? Length { get; private set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; private set; }

        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; private set; }

    }
}
