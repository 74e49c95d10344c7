/*
 * Holds image settings as nullable values: a format Guid, an extension string, and width, height
 * and count limits. Newtonsoft.Json attributes map each of them to a JSON key. Both constructors
 * end with CustomInit, and the full one first sets each property from its optional argument.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOConfigImage
    {
        /// <summary>
        /// Initializes a new instance of the DTOConfigImage class.
        /// </summary>
        public DTOConfigImage()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOConfigImage class.
        /// </summary>
        public DTOConfigImage(System.Guid? configImageId = default(System.Guid?), System.Guid? defImageFormat = default(System.Guid?), string defImageExt = default(string), int? defThumbWidth = default(int?), int? defThumbHeight = default(int?), int? defFullWidth = default(int?), int? defFullHeight = default(int?), int? vehImageLimit = default(int?))
        {
            ConfigImageId = configImageId;
            DefImageFormat = defImageFormat;
            DefImageExt = defImageExt;
            // The int? sizes accept any integer, including zero or negative, because no range
            // check is made here. A null means the value was not supplied.
            DefThumbWidth = defThumbWidth;
            DefThumbHeight = defThumbHeight;
            DefFullWidth = defFullWidth;
            DefFullHeight = defFullHeight;
            VehImageLimit = vehImageLimit;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "configImageId")]
        public System.Guid? ConfigImageId { get; set; }

        [JsonProperty(PropertyName = "defImageFormat")]
        public System.Guid? DefImageFormat { get; set; }

        /// <summary>
        /// Stored exactly as received; nothing here adds or strips a leading dot or changes case.
        /// </summary>
        [JsonProperty(PropertyName = "defImageExt")]
        public string DefImageExt { get; set; }

        [JsonProperty(PropertyName = "defThumbWidth")]
        public int? DefThumbWidth { get; set; }

        [JsonProperty(PropertyName = "defThumbHeight")]
        public int? DefThumbHeight { get; set; }

        [JsonProperty(PropertyName = "defFullWidth")]
        public int? DefFullWidth { get; set; }

        [JsonProperty(PropertyName = "defFullHeight")]
        public int? DefFullHeight { get; set; }

        /// <summary>
        /// Null when the JSON omits the key, since Newtonsoft.Json leaves unmatched properties at
        /// their defaults.
        /// </summary>
        [JsonProperty(PropertyName = "vehImageLimit")]
        public int? VehImageLimit { get; set; }

    }
}
