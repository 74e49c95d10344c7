using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// A DTO holding up to four Images 
    /// </summary>
    public class DTOImageHolder
    {
        /// <summary>
        /// Json.NET uses this constructor when reading. Any of the four image slots left out of the
        /// JSON stays null.
        /// </summary>
        public DTOImageHolder() { }

        /// <summary>
        /// Slots are independent, so a caller may fill Image3 and leave Image1 null. Code that
        /// reads them must null-check each slot, since no packing toward Image1 is done.
        /// </summary>
        public DTOImageHolder(DTOImage image1 = default(DTOImage), DTOImage image2 = default(DTOImage), DTOImage image3 = default(DTOImage), DTOImage image4 = default(DTOImage))
        {
            Image1 = image1;
            Image2 = image2;
            Image3 = image3;
            Image4 = image4;
        }

        /// <summary>
        /// Gets or sets image1.
        /// </summary>
        [JsonProperty(PropertyName = "image1")]
        public DTOImage Image1 { get; set; }

        /// <summary>
        /// Gets or sets image2.
        /// </summary>
        [JsonProperty(PropertyName = "image2")]
        public DTOImage Image2 { get; set; }

        /// <summary>
        /// Gets or sets image3.
        /// </summary>
        [JsonProperty(PropertyName = "image3")]
        public DTOImage Image3 { get; set; }

        /// <summary>
        /// Gets or sets image4.
        /// </summary>
        [JsonProperty(PropertyName = "image4")]
        public DTOImage Image4 { get; set; }
    }
}
