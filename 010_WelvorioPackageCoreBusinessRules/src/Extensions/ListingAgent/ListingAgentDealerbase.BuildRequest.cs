/*
 * Builds vehicle listing requests for Dealerbase and prepares authenticated API clients for it.
 * InitialiseApiClient creates a client from the lookup's URLs and credentials and authenticates
 * it, using either export-spec or dealership-contact host settings. BuildRequestAsync fetches one
 * vehicle by stock code as the request type for its category. BuildRequest instead assembles a
 * request from a local listing through a fixed sequence of setters. DownloadVehicles authenticates
 * one client per seller group and stores it with that dealer's vehicle list, keyed by the
 * decrypted username.
 */
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public partial class ListingAgentDealerbase : ListingAgentBase
    {
        public async Task<VehicleRequest> BuildRequestAsync(DealerbaseApiClientEx client, string stockCode, DealerbaseApiClientEx.CategoryType type)
        {
            // Each category maps to one concrete request type passed as the generic argument, so
            // Motorcycle fetches a BikeRequest, not a type named after motorcycles; it returns as
            // the VehicleRequest base type.
            switch (type)
            {
                case DealerbaseApiClientEx.CategoryType.Car:
                    return await client.GetVehicleByStockNoAsync<CarRequest>(stockCode);
                case DealerbaseApiClientEx.CategoryType.Boat:
                    return await client.GetVehicleByStockNoAsync<BoatRequest>(stockCode);
                case DealerbaseApiClientEx.CategoryType.Bus:
                    return await client.GetVehicleByStockNoAsync<BusRequest>(stockCode);
                case DealerbaseApiClientEx.CategoryType.Motorcycle:
                    return await client.GetVehicleByStockNoAsync<BikeRequest>(stockCode);
                case DealerbaseApiClientEx.CategoryType.Truck:
                    return await client.GetVehicleByStockNoAsync<TruckRequest>(stockCode);
                case DealerbaseApiClientEx.CategoryType.Camper:
                    return await client.GetVehicleByStockNoAsync<CamperRequest>(stockCode);
                case DealerbaseApiClientEx.CategoryType.Machinery:
                    return await client.GetVehicleByStockNoAsync<MachineryRequest>(stockCode);
                default:
                    // Any category without a case here throws, including any enum value added
                    // later.
                    throw new ArgumentException(string.Format("Unrecognised Dealerbase category {0}", type));
            }
        }

        public async Task<DealerbaseApiClientEx> InitialiseApiClient(
            DOExtenSpec extenSpec,
            DOLookupInternal lookup,
            DOExportSpec spec)
        {
            HttpClient httpClient = new HttpClient();
            var url = GetDealerbaseMetadataUrl(extenSpec, lookup);
            var urlVehicle = GetDealerbaseVehicleUrl(extenSpec, lookup);
            // The client id comes from the lookup's Reference and the secret from its Comment.
            var clientId = lookup.Reference;
            var clientSecret = lookup.Comment;
            // The HttpClient is handed to the API client, which keeps using it after this method
            // returns.
            DealerbaseApiClientEx client = new DealerbaseApiClientEx(httpClient, urlVehicle, url, clientId, clientSecret);
            (string clientHostReference,
             string clientProvider) = GetNetstockClientConfig(spec);
            try
            {
                await client.AuthenticateAsync(clientHostReference, clientProvider);
            }
            catch
            {
                // The HttpClient is disposed only when authentication fails, because no caller
                // will receive a client to clean it up; on success the returned client keeps it.
                httpClient.Dispose();
                throw;
            }

            return client;
        }

        public async Task<DealerbaseApiClientEx> InitialiseApiClient(
            DOExportSpec spec,
            DOExtenSpec extenSpec,
            DOLookupInternal lookup,
            DOContactExtDealership contact)
        {
            HttpClient httpClient = new HttpClient();
            var url = GetDealerbaseMetadataUrl(extenSpec, lookup);
            var urlVehicle = GetDealerbaseVehicleUrl(extenSpec, lookup);
            var clientId = lookup.Reference;
            var clientSecret = lookup.Comment;
            DealerbaseApiClientEx client = new DealerbaseApiClientEx(httpClient, urlVehicle, url, clientId, clientSecret);
            (string clientHostReference,
             string clientProvider) = GetTmClientConfig(contact, spec, lookup);
            try
            {
                await client.AuthenticateAsync(clientHostReference, clientProvider);
            }
            catch
            {
                httpClient.Dispose();
                throw;
            }

            return client;
        }

        public async Task<VehicleRequest> BuildRequest(DOVehicleResult listingResult, DOExportSpec spec, DealerbaseApiClientEx client)
        {
            var result = await GetDealerbaseMetadataAsync(client);
            VehicleRequest target = null;

            try
            {
                // The export spec is applied and the target request built from the vehicle class
                // before any setter runs; the setters below take no arguments and are called in
                // this fixed order.
                ApplyExportSpec(spec);
                // The vehicle class on the listing chooses which request type is built.
                target = BuildRequestForVehicleClassType(((DOVehicleBase)listingResult).VehicleClass);

                if (listingResult is DOVehicleResult vehicleListingResult)
                {
                    // A listing with no attachments is flagged as "No Pictures" but still
                    // processed.
                    if (vehicleListingResult.AttachmentCount == 0)
                    {
                        ((DOVehicle)listingResult).AppendValidationText("No Pictures", true);
                    }
                }

                // Images are awaited before the synchronous setters run.
                await SetImagesAsync();

                SetEngineDisplacements();
                SetComplianceDates();
                SetGpsTrackers();
                SetGpsTrackerConnections();
                SetCategoryRvMotorhome();
                SetSaleBy();
                SetCaption();
                SetBullets();
                SetPriceGuide();
                SetPriceGuideDisplay();
                SetServiceHistory();
                SetImportHistory();
                SetSteeringType();
                SetSwitchOffVehicle();
                SetIsRustFramePanel();
                SetIsInteriorBurnHoles();
                SetIsDamIngress();
                SetIsLeaks();
                SetIsFiresDamage();
                SetServiceCutOut();
                SetRestraintNotDeployment();
                SetIsVehicleWrittenOff();
                SetIsOdometerConcern();
                SetRedirectUrl();
                SetHasDamagedStructure();
                SetHasDamagedControlSystem();
                SetHasReplacedMajorComponent();
                SetHasOutstandingRecall();
                SetHasAccessibilityModifications();
                SetIsModifications();
                SetHasRebuiltStructure();
                SetFaultsFlagSensor();
                SetExternalBodyType();
                SetFaultsAccelerator();
                SetStareOwner();
                SetIsTurbo();
                SetSplitterSelection();
                SetCategoryBusProfile();
                SetCategoryTruckEngineBrake();
                SetReverseCamera();
                SetFirearmsClassification();
                SetDimensionClearance();
                SetDimensionInternalLength();
                SetDimensionInternalWidth();
                SetDimensionInternalHeight();
                SetTruckFuelTankSize();
                SetTruckFuelTankSizeRight();
                SetCaption();
            }
            catch (ArgumentException fx)
            {
                ((DOVehicle)listingResult)
                    .AppendValidationText(fx.Message, true);
            }

            return target;
        }

        public async Task DownloadVehicles(
            Dictionary<string, List<DOCompany>> sellerGroups,
            DOExportSpec spec,
            DOExtenSpec extenSpec,
            DOLookupInternal lookup,
            Dictionary<string, DealerbaseDealershipVehicleClientWrap> clients)
        {
            foreach (var item in sellerGroups)
            {
                // The first company's dealership contact speaks for the whole group; an empty
                // group makes First throw outside the try, so that error is not wrapped.
                var contact = item.Value.First().ContactExtDealership;
                try
                {
                    var client = await InitialiseApiClient(
                        spec, extenSpec, lookup, contact);
                    // Each group gets its own authenticated client, built from its contact, before
                    // that dealer's vehicles are listed.
                    var vehicles = await GetDealerTmVehiclesAsync(client);
                    // The dictionary is keyed by the decrypted username, so two groups whose
                    // usernames decrypt to the same value make Add throw, and that error is
                    // wrapped below.
                    clients.Add(
                        Hashing.Decrypt(contact.TMUsername, CurrentUserSession.EncryptionKey),
                        new DealerbaseDealershipVehicleClientWrap
                        {
                            Client = client,
                            Vehicles = vehicles.ToList()
                        });
                }
                catch (Exception dex)
                {
                    // The first failure ends the loop; clients added for earlier groups stay in
                    // the dictionary. The message carries the TMUsername as stored, not the
                    // decrypted key.
                    throw new Exception(string.Concat("Error occurred on processing user ",
                        contact.TMUsername), dex);
                }
            }
        }
    }
}
