/*
 * Wraps the Dealerbase API client calls used by this listing agent: posting a vehicle, listing
 * live vehicles, and reading metadata. The vehicle post records failures on the vehicle instead of
 * throwing. The general metadata and the per-make manufacturer metadata are cached on the instance
 * after their first fetch.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using static Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs.DealerbaseApiClientEx;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public partial class ListingAgentDealerbase : ListingAgentBase
    {
        /// <summary>
        /// Returns null when the post throws or returns nothing, so callers must check the result.
        /// </summary>
        protected async Task<VehicleResponse> UpsertVehicleAsync(DOExportSpec pspec, DOVehicle vehicle, DOExtenSpec extenSpec, DOLookupInternal lookup, DealerbaseApiClientEx client)
        {
            VehicleResponse vehicleResponse = null;
            // The request is built outside the try, so errors while building it reach the caller.
            VehicleRequest request = await this.GetVehicleRequestAsync(pspec, vehicle, extenSpec, lookup, client).ConfigureAwait(true);
            try
            {
                vehicleResponse = await client.VehiclesPOSTAsync(request).ConfigureAwait(true);
                // A null response is not an exception; it is recorded as validation text on the
                // vehicle.
                if (vehicleResponse == null)
                    vehicle.AppendValidationText(translate.Draft_to_drive_without_listing_id, true);
            }
            catch (Exception ex)
            {
                this.LogTriggerUpdateAndAppend(translate.Request_failed__params, vehicle);
                this.LogAndAppendException(ex, vehicle, true);
            }
            return vehicleResponse;
        }

        /// <summary>
        /// Rethrows as a plain Exception whose message is the translated prefix plus the original
        /// message; the original exception is not attached.
        /// </summary>
        public async Task<List<VehicleBaseResponse>> CompactVehiclesAllAsync(DealerbaseApiClientEx client)
        {
            try { return await client.CompactVehiclesAllAsync().ConfigureAwait(true); }
            catch (Exception exc) { throw new Exception(translate.Could_not_obtain_list_of_live_vehicles_from_DealerBase + exc.Message.ToString()); }
        }

        public async Task<MetadataResponse> MetadataAsync(DealerbaseApiClientEx client)
        {
            // Only a null cache triggers a fetch, so a null result is requested again on the next
            // call.
            if (this.Metadata == null)
                this.Metadata = await client.MetadataAsync(null).ConfigureAwait(true);
            return this.Metadata;
        }

        private async Task<ManufacturerMetadataResponse> ManufacturersAsync(int make, DealerbaseApiClientEx client)
        {
            // Keyed by the make id; each make is fetched once, and a null result is stored and
            // reused.
            if (_Manufacturers == null) _Manufacturers = new Dictionary<int, ManufacturerMetadataResponse>();
            if (_Manufacturers.ContainsKey(make))
                return _Manufacturers[make];
            ManufacturerMetadataResponse manufacturer = await client.ManufacturersAsync(make).ConfigureAwait(true);
            _Manufacturers.Add(make, manufacturer);
            return manufacturer;
        }
    }
}
