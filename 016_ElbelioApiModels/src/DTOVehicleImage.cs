/*
 * Describes one stored vehicle image for JSON exchange through Newtonsoft.Json. It holds ids for
 * the full-size and thumbnail versions, a name, a sequence number, a modification time and an
 * attachment URL, with no logic of its own.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System;

    public class DTOVehicleImage
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleImage class.
        /// </summary>
        public DTOVehicleImage()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleImage class.
        /// </summary>
        public DTOVehicleImage(System.Guid? fullSizeId = default(System.Guid?), System.Guid? thumbnailId = default(System.Guid?), string name = default(string), int? sequence = default(int?), System.DateTime? modifiedDate = default(System.DateTime?), string attachmentUrl = default(string))
        {
            FullSizeId = fullSizeId;
            ThumbnailId = thumbnailId;
            Name = name;
            Sequence = sequence;
            ModifiedDate = modifiedDate;
            AttachmentUrl = attachmentUrl;
        }

        [JsonProperty(PropertyName = "fullSizeId")]
        public System.Guid? FullSizeId { get; set; }

        [JsonProperty(PropertyName = "thumbnailId")]
        public System.Guid? ThumbnailId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Sequence is carried as given. Nothing in this class sorts images by it or checks it for
        /// duplicates.
        /// </summary>
        [JsonProperty(PropertyName = "sequence")]
        public int? Sequence { get; set; }

        /// <summary>
        /// ModifiedDate is a nullable DateTime, so an absent key gives null rather than
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "modifiedDate")]
        public System.DateTime? ModifiedDate { get; set; }

        [JsonProperty(PropertyName = "attachmentUrl")]
        public string AttachmentUrl { get; set; }

    }
}
