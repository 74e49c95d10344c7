/*
 * Holds a file's name, extension, a combined name and its raw bytes for JSON transfer. The byte
 * content travels inside the JSON as text. The combined name is stored as given and is not built
 * from the other two.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DTOFileResult
    {
        /// <summary>
        /// Initializes a new instance of the DTOFileResult class.
        /// </summary>
        public DTOFileResult() { }

        /// <summary>
        /// Initializes a new instance of the DTOFileResult class.
        /// </summary>
        public DTOFileResult(string fileExtension = default(string), string fileName = default(string), byte[] fileData = default(byte[]), string fileNameWithExtension = default(string))
        {
            FileExtension = fileExtension;
            FileName = fileName;
            // The array reference is stored as given, not copied.
            FileData = fileData;
            FileNameWithExtension = fileNameWithExtension;
        }

        [JsonProperty(PropertyName = "fileExtension")]
        public string FileExtension { get; set; }

        [JsonProperty(PropertyName = "fileName")]
        public string FileName { get; set; }

        /// <summary>
        /// Json.NET writes a byte array as one base64 string and reads it back from one.
        /// </summary>
        [JsonProperty(PropertyName = "fileData")]
        public byte[] FileData { get; set; }

        /// <summary>
        /// Outside code can set this only through the constructor. Because of the JsonProperty
        /// attribute, Json.NET also uses the private setter when reading JSON.
        /// </summary>
        [JsonProperty(PropertyName = "fileNameWithExtension")]
        public string FileNameWithExtension { get; private set; }

    }
}
