/*
 * Holds five parallel groups of settings: audio, camera, paint, tint and towbar. Each group pairs
 * a nullable Guid with a list of DTOProduct items, and Newtonsoft.Json attributes map them to JSON
 * keys. The full constructor copies every argument into its property and then calls CustomInit, so
 * an implementation of that hook sees the assigned values. Arguments left out default to null, for
 * both the Guids and the lists.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime;

    public partial class DTOConfigDealbuilder
    {
        /// <summary>
        /// Initializes a new instance of the DTOConfigDealbuilder class.
        /// </summary>
        public DTOConfigDealbuilder()
        {
          CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTOConfigDealbuilder class.
        /// </summary>
        public DTOConfigDealbuilder(System.Guid? extraAudioFavId = default(System.Guid?), System.Collections.Generic.IList<DTOProduct> extraAudioProducts = default(System.Collections.Generic.IList<DTOProduct>), System.Guid? extraCameraFavId = default(System.Guid?), System.Collections.Generic.IList<DTOProduct> extraCameraProducts = default(System.Collections.Generic.IList<DTOProduct>), System.Guid? extraPaintFavId = default(System.Guid?), System.Collections.Generic.IList<DTOProduct> extraPaintProducts = default(System.Collections.Generic.IList<DTOProduct>), System.Guid? extraTintFavId = default(System.Guid?), System.Collections.Generic.IList<DTOProduct> extraTintProducts = default(System.Collections.Generic.IList<DTOProduct>), System.Guid? extraTowbarFavId = default(System.Guid?), System.Collections.Generic.IList<DTOProduct> extraTowbarProducts = default(System.Collections.Generic.IList<DTOProduct>))
        {
            // Nothing here checks that a FavId appears among the products of the same group; the
            // Guid and the list are stored independently.
            ExtraAudioFavId = extraAudioFavId;
            // The list reference itself is stored, not a copy, so later changes the caller makes
            // to that list are visible through this property.
            ExtraAudioProducts = extraAudioProducts;
            ExtraCameraFavId = extraCameraFavId;
            ExtraCameraProducts = extraCameraProducts;
            ExtraPaintFavId = extraPaintFavId;
            ExtraPaintProducts = extraPaintProducts;
            ExtraTintFavId = extraTintFavId;
            ExtraTintProducts = extraTintProducts;
            ExtraTowbarFavId = extraTowbarFavId;
            ExtraTowbarProducts = extraTowbarProducts;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Because the Guid is nullable, a missing or null JSON value stays null rather than being
        /// forced into a Guid value.
        /// </summary>
        [JsonProperty(PropertyName = "extraAudioFavId")]
        public System.Guid? ExtraAudioFavId { get; set; }

        /// <summary>
        /// When Newtonsoft.Json reads an array for this IList property it creates a List of
        /// DTOProduct. A JSON null leaves the property null, and an empty array gives an empty
        /// list.
        /// </summary>
        [JsonProperty(PropertyName = "extraAudioProducts")]
        public System.Collections.Generic.IList<DTOProduct> ExtraAudioProducts { get; set; }

        [JsonProperty(PropertyName = "extraCameraFavId")]
        public System.Guid? ExtraCameraFavId { get; set; }

        [JsonProperty(PropertyName = "extraCameraProducts")]
        public System.Collections.Generic.IList<DTOProduct> ExtraCameraProducts { get; set; }

        [JsonProperty(PropertyName = "extraPaintFavId")]
        public System.Guid? ExtraPaintFavId { get; set; }

        [JsonProperty(PropertyName = "extraPaintProducts")]
        public System.Collections.Generic.IList<DTOProduct> ExtraPaintProducts { get; set; }

        [JsonProperty(PropertyName = "extraTintFavId")]
        public System.Guid? ExtraTintFavId { get; set; }

        [JsonProperty(PropertyName = "extraTintProducts")]
        public System.Collections.Generic.IList<DTOProduct> ExtraTintProducts { get; set; }

        [JsonProperty(PropertyName = "extraTowbarFavId")]
        public System.Guid? ExtraTowbarFavId { get; set; }

        [JsonProperty(PropertyName = "extraTowbarProducts")]
        public System.Collections.Generic.IList<DTOProduct> ExtraTowbarProducts { get; set; }

    }
}
