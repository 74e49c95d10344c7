using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public partial class ListingAgentDealerbase : ListingAgentBase
    {
        public class DealerbaseDealershipVehicleClientWrap
        {
            public DealerbaseApiClientEx Client { get; set; }
            public List<VehicleBaseResponse> Vehicles { get; set; }
        }

        /// <summary>
        /// Create md5 hash of the dos attachment.
        /// </summary>
        /// <param name="inDoVehicleAttachment"></param>
        /// <returns></returns>
        private string GetHashOfAttachment(DOVehicleAttachment inDoVehicleAttachment)
        {
            // If we have a checksum already stored on the database use that.
            var md5 = !string.IsNullOrWhiteSpace(inDoVehicleAttachment.AttachmentChecksum) 
                ? inDoVehicleAttachment.AttachmentChecksum 
                : Welvorio.Utilities.Common.Cryptography.Hashing.ComputeMd5Hash(inDoVehicleAttachment.Attachment);
            // The stored checksum and the computed hash are both treated as Base64, so a value in
            // any other form throws FormatException here. The decoded bytes become upper-case hex
            // with no separators, e.g. bytes 0A 1F give "0A1F", to match checksums held remotely.
            return BitConverter.ToString(Convert.FromBase64String(md5)).Replace("-", "").ToUpper();
        }

        /// <summary>
        /// Find the id of an image already held by Dealerbase that matches the checksum of the share image.
        /// </summary>
        /// <param name="advertDelete"></param>
        /// <param name="imageResponses"></param>
        /// <param name="imageChecksum"></param>
        /// <returns></returns>
        private long UploadShareAttachmentToDealerbase(bool advertDelete, List<ImageResponse> imageResponses, string imageChecksum)
        {
            // Zero means no existing image was found, so the caller uploads a new one.
            long id = 0;
            // When the advert is being deleted, no existing image is reused, so the result is
            // always 0.
            if (!advertDelete && imageResponses.Count > 0)
            {
                // Find image that matches our checksum.
                var image = imageResponses.Find(e => e.Checksum == imageChecksum);
                if (image != null)
                {
                    id = image.ImageId;
                }
            }

            return id;
        }

        /// <summary>
        /// Find the id of an image already held by Dealerbase at the given display order.
        /// </summary>
        /// <param name="advertDelete"></param>
        /// <param name="imageResponses"></param>
        /// <param name="imageOrder"></param>
        /// <returns></returns>
        private static long UploadAttachmentToDealerbase(bool advertDelete, List<ImageResponse> imageResponses, int imageOrder)
        {
            long id = 0;
            if (!advertDelete && imageResponses.Count > 0)
            {
                // If several images share a display order, the first one in list order is used.
                var image = imageResponses.Find(e => e.DisplayOrder == imageOrder);
                if (image != null)
                {
                    id = image.ImageId;
                }
            }
            return id;
        }

        /// <summary>
        /// Add a validation text to the vehicle, or to the texts that don't directly belong to a DOVehicle.
        /// </summary>
        /// <param name="validationText"></param>
        /// <param name="vehicle"></param>
        private void AddValidationText(string validationText, DOVehicle vehicle = null)
        {
            if (vehicle != null)
            {
                // Messages tied to a vehicle stay on that vehicle. Only messages without a vehicle
                // go to the shared collection.
                vehicle.AppendValidationText(validationText, true);
                return;
            }
            ecu.Add(validationText);
        }

        /// <summary>
        /// Find the equivalent Guid for a given name.
        /// </summary>
        /// <param name="searchTerm"></param>
        /// <param name="combinedFeatureLookups"></param>
        /// <returns></returns>
        private Guid GetEquivalentLookupExternalIdFromName(string searchTerm, DOBaseCollection combinedFeatureLookups)
        {
            // Every item in the collection is cast to DOLookupExternal, so an item of any other
            // type throws InvalidCastException.
            foreach (DOLookupExternal fet in combinedFeatureLookups)
            {
                // The match is a substring test against the stripped, lower-cased caption, so the
                // search term must already be lower-case to match. The first caption that contains
                // it wins. An empty term matches the first item.
                if (StripSpecificValue(fet.Caption).Contains(searchTerm))
                {
                    return fet.Id;
                }
            }
            // Guid.Empty tells the caller that no feature matched.
            return Guid.Empty;
        }

        /// <summary>
        /// Strip punctuation, portion from a given string.
        /// </summary>
        /// <param name="specificItem"></param>
        /// <returns></returns>
        private string StripSpecificValue(string specificItem)
        {
            // The caption must not be null. Lower-casing uses the current culture.
            return specificItem.Replace(baa.bjd.aWY(), string.Empty).Replace(baa.bjd.bv(), string.Empty).Replace(baa.bjd.aT(), string.Empty).Replace(baa.bjd.SG(), string.Empty).ToLower();
        }

        /// <summary>
        /// Finds the mapping to apply to DOVehicle, returns new instance if an appropriate mapping is not found.
        /// </summary>
        /// <param name="vehicle">Vehicle to sync against.</param>
        /// <param name="exportSpecification">The export spec.</param>
        private DtiVehicleMapping GetMapping(DOVehicle vehicle, DOExportSpec exportSpecification)
        {
            var vehicleAttributes = CurrentBRVehicle.SelectVehicleAtributes(vehicle, DataObjects.VehicleAttributeType.CarDetectionTransferType, exportSpecification.ExportSpecId);
            // Only the first attribute of this type for the export spec is read. Any others are
            // ignored.
            if (vehicleAttributes != null && vehicleAttributes.Count > 0)
            {
                var attribute = (DOVehicleAttrib)vehicleAttributes.FirstOrDefault();
                if (attribute != null && attribute.ExportSpecMappingData != null)
                {
                    // If the stored JSON is null, the method returns a new mapping. Malformed JSON
                    // throws instead of falling back.
                    var mapping = JsonConvert.DeserializeObject<DtiVehicleMapping>(attribute.ExportSpecMappingData);

                    if (mapping != null)
                    {
                        return mapping;
                    }
                }
            }
            // Callers always receive a mapping and never null.
            return new DtiVehicleMapping();
        }
    }
}
