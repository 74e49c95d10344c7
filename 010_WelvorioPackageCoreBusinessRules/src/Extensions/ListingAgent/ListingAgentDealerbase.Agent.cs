using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// The rest of the Dealerbase listing agent that its parts (ListingAgentDealerbase.*.cs,
    /// ListingAgent.Dealerbase.cs) call and no file declares: its start, the request it builds for a
    /// vehicle, the client's addresses and sign-in, the dealerships' clients and listings, image
    /// uploads and the agent's log of errors.
    /// </summary>
    public partial class ListingAgentDealerbase : ListingAgentBase
    {
        // Messages that belong to no vehicle (AddValidationText), which the export's event log lists.
        private readonly List<string> ecu = new List<string>();
        // Errors of a publish, shown together when it ends.
        private readonly List<string> _exportErrors = new List<string>();
        private Dictionary<int, ManufacturerMetadataResponse> _Manufacturers;

        // The vehicle, export spec, request and client of the request being built.
        private DOVehicleResult _requestVehicle;
        private DOExportSpec _requestExportSpec;
        private VehicleRequest _request;
        private DealerbaseApiClientEx _requestClient;
        private XmlElement _exportSettings;

        public ListingAgentDealerbase(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
            : base(userSession, extenSpec, progressEventHandler)
        {
        }

        /// <summary>
        /// The API's shared metadata, read once per agent (MetadataAsync).
        /// </summary>
        public MetadataResponse Metadata { get; private set; }

        private List<string> validationErrorMessages => ecu;

        /// <summary>
        /// Subscription processing and publishing go to DealerbaseVersion_1_5; an export of the spec's
        /// vehicles publishes the vehicles the spec selects.
        /// </summary>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            if (extenServiceType == ExtenServiceType.ExportVehicles)
            {
                DOExportSpec exportSpec = GetParameter(extenParams, typeof(DOExportSpec)) as DOExportSpec;
                if (exportSpec != null && exportSpec.ExportVehicles.Count == 0)
                {
                    exportSpec.ExportVehicles.Set(CurrentBRInterface.SelectExportVehicles(exportSpec));
                }
                extenServiceType = ExtenServiceType.PublishToListingAgent;
            }
            // Run off the caller's thread: the parts' awaits resume on the captured context, which a
            // window's thread waiting here would never give back.
            Task.Run(() => DealerbaseVersion_1_5(extenServiceType, extenParams, result ?? new DOBaseCollection())).GetAwaiter().GetResult();
        }

        #region Publishing

        /// <summary>
        /// Publishes the vehicles dealership by dealership (StartExportTask), signing in with the
        /// extension's client id and secret; the vehicles sent are added to portalVehicles.
        /// </summary>
        private async Task _executePortalSyncAsync(DOExportSpec exportSpec, DOExtenSpec extenSpec, DOBaseCollection vehicles, ProgressEventHandler progressEventHandler,
            DOLookupInternal lookupInternal, DOBaseCollection portalVehicles, Dictionary<string, List<DOCompany>> doCompanies)
        {
            EventHandler<ProgressEventArgs> onProgress = (sender, e) => progressEventHandler?.Invoke(sender, e);
            await StartExportTask(exportSpec, onProgress, vehicles, lookupInternal.Reference, lookupInternal.Comment, doCompanies);
            foreach (DOVehicle vehicle in vehicles)
            {
                if (string.IsNullOrEmpty(vehicle.ValidationText))
                {
                    portalVehicles.Add(vehicle);
                }
            }
        }

        /// <summary>
        /// The spec's dealerships with a listing account (a Tm user name), each under its name with
        /// its character code (GetConcessionCharacterCodeFromDealershipId), with its companies.
        /// </summary>
        private Dictionary<string, List<DOCompany>> _populateCompanies(DOExportSpec exportSpec)
        {
            var companies = new Dictionary<string, List<DOCompany>>();
            foreach (DOCompany company in CurrentBRCompany.SelectDealershipsAdmin())
            {
                CurrentBRCompany.PopulateContactBaseDeep(company);
                if (company.ContactExtDealership == null || string.IsNullOrEmpty(company.ContactExtDealership.TMUsername)) continue;

                var (name, code) = GetConcessionCharacterCodeFromDealershipId(company.ContactExtDealership, exportSpec, null);
                if (!companies.ContainsKey(name)) companies.Add(name, new List<DOCompany>());
                companies[name].Add(company);
            }
            return companies;
        }

        /// <summary>
        /// The dealership's name on the listing site: its contact id with its character code, the
        /// (decrypted) Tm user name that it lists under.
        /// </summary>
        private (string, string) GetConcessionCharacterCodeFromDealershipId(DOContactExtDealership dealership, DOExportSpec exportSpec, string apiPassword)
        {
            string characterCode = Hashing.Decrypt(dealership.TMUsername, CurrentUserSession.EncryptionKey);
            return (string.Format("{0} {1}", dealership.ContactId, characterCode), characterCode);
        }

        /// <summary>
        /// Signs in a client for each dealership and reads its current listings, under the
        /// dealership's name with its character code.
        /// </summary>
        private async Task ClearOutdatedListings(DOExportSpec exportSpec, string apiUser, string apiPassword, Dictionary<string, List<DOCompany>> dealershipCompanies,
            Dictionary<string, DealerbaseDealershipVehicleClientWrap> dealershipVehicles)
        {
            foreach (var dealership in dealershipCompanies)
            {
                var contact = dealership.Value.First().ContactExtDealership;
                var (name, code) = GetConcessionCharacterCodeFromDealershipId(contact, exportSpec, apiPassword);
                var client = await InitialiseApiClient(exportSpec, apiUser, apiPassword, contact);
                var vehicles = await GetDealerTmVehiclesAsync(client);
                dealershipVehicles[name] = new DealerbaseDealershipVehicleClientWrap { Client = client, Vehicles = vehicles.ToList() };
            }
        }

        /// <summary>
        /// A client signed in as the dealership (its Tm user), with the given client id and secret.
        /// </summary>
        private async Task<DealerbaseApiClientEx> InitialiseApiClient(DOExportSpec spec, string apiUser, string apiPassword, DOContactExtDealership contact)
        {
            DOExtenSpec extenSpec = SelectDealerbaseExtenSpec();
            DOLookupInternal lookup = CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamPersistTypeId);
            HttpClient httpClient = new HttpClient();
            var client = new DealerbaseApiClientEx(httpClient, GetDealerbaseVehicleUrl(extenSpec, lookup), GetDealerbaseMetadataUrl(extenSpec, lookup), apiUser, apiPassword);
            (string username, string password) = GetTmClientConfig(contact, spec, lookup);
            try
            {
                await client.AuthenticateAsync(username, password);
            }
            catch
            {
                httpClient.Dispose();
                throw;
            }
            return client;
        }

        private DOExtenSpec SelectDealerbaseExtenSpec()
        {
            return CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.ListingAgent_Dealerbase) ?? ExtenSpec;
        }

        /// <summary>
        /// The API's address: the extension spec's first parameter, else the DealerbaseApiAddress
        /// setting.
        /// </summary>
        private string GetDealerbaseVehicleUrl(DOExtenSpec extenSpec, DOLookupInternal lookup)
        {
            return WithTrailingSlash(!string.IsNullOrWhiteSpace(extenSpec.Param1Val) ? extenSpec.Param1Val : Server.ServerSettings.GetServiceAddress("DealerbaseApiAddress", string.Empty));
        }

        /// <summary>
        /// The sign-in (token) address: the extension spec's second parameter, else the
        /// DealerbaseAuthAddress setting, else the API's address.
        /// </summary>
        private string GetDealerbaseMetadataUrl(DOExtenSpec extenSpec, DOLookupInternal lookup)
        {
            string address = !string.IsNullOrWhiteSpace(extenSpec.Param2Val) ? extenSpec.Param2Val : Server.ServerSettings.GetServiceAddress("DealerbaseAuthAddress", string.Empty);
            return string.IsNullOrWhiteSpace(address) ? GetDealerbaseVehicleUrl(extenSpec, lookup) : WithTrailingSlash(address);
        }

        private static string WithTrailingSlash(string address)
        {
            return string.IsNullOrEmpty(address) || address.EndsWith("/") ? address : address + "/";
        }

        /// <summary>
        /// The dealership's sign-in: its Tm user name and password, decrypted.
        /// </summary>
        private (string, string) GetTmClientConfig(DOContactExtDealership contact, DOExportSpec spec, DOLookupInternal lookup)
        {
            return (Hashing.Decrypt(contact.TMUsername, CurrentUserSession.EncryptionKey), Hashing.Decrypt(contact.TMPassword, CurrentUserSession.EncryptionKey));
        }

        /// <summary>
        /// The spec's own sign-in: its persist (upload) user name and password.
        /// </summary>
        private (string, string) GetNetstockClientConfig(DOExportSpec spec)
        {
            return (spec.PersistTypeFTPUsername, spec.PersistTypeFTPPassword);
        }

        private Task<List<VehicleBaseResponse>> GetDealerTmVehiclesAsync(DealerbaseApiClientEx client)
        {
            return CompactVehiclesAllAsync(client);
        }

        private async Task<VehicleResponse> CreateVehicleListing(DealerbaseApiClientEx client, DOExportSpec exportSpec, DOVehicleResult vehicle, string apiUser, string apiPassword)
        {
            DOExtenSpec extenSpec = SelectDealerbaseExtenSpec();
            return await UpsertVehicleAsync(exportSpec, vehicle, extenSpec, CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamPersistTypeId), client);
        }

        /// <summary>
        /// Updates the listing; a documentation export (forceSync) sends it even when the listing is
        /// newer than the vehicle.
        /// </summary>
        private async Task<VehicleResponse> UpdateVehicleListing(DealerbaseApiClientEx client, DOExportSpec exportSpec, DOVehicleResult vehicle, string apiUser, string apiPassword,
            VehicleBaseResponse listing, bool forceSync)
        {
            DOExtenSpec extenSpec = SelectDealerbaseExtenSpec();
            return await _syncVehicleWithDealerbase(exportSpec, listing, vehicle, forceSync, extenSpec, CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamPersistTypeId), client);
        }

        private Task<bool> PerformPublicationStatusAction(DealerbaseApiClientEx client, string stockNumber, ListingStatusActionEnum action, DOVehicle vehicle)
        {
            return _updateListingStatusAsync(client, stockNumber, action, vehicle);
        }

        #endregion

        #region Images

        /// <summary>
        /// Sends the image to its position: it replaces the listing's image there, else it is added.
        /// </summary>
        private async Task<ImageResponse> UploadImageCore(DealerbaseApiClientEx client, string stockNumber, byte[] image, int position, long existingFileSize, DOVehicle vehicle)
        {
            long imageId = 0;
            if (existingFileSize > 0)
            {
                imageId = UploadAttachmentToDealerbase(false, (await client.GetVehicleImages(stockNumber)).ToList(), position);
            }
            return await _uploadImageFileAsync(null, position, imageId, client, stockNumber, image, vehicle);
        }

        /// <summary>
        /// The size of the listing's image at the position; 0 for a new listing or an empty position.
        /// </summary>
        private long GetFileSizeFromExistingImageResponse(bool isNewListing, List<ImageResponse> images, int position)
        {
            if (isNewListing) return 0;
            var image = images.Find(x => x.ImagePositionFromText() == position);
            return image != null ? image.FileSize : 0;
        }

        /// <summary>
        /// The size of the listing's image of the checksum; 0 for a new listing or when none has it.
        /// </summary>
        private long GetFileSizeFromExistingImageResponse(bool isNewListing, List<ImageResponse> images, string checksum)
        {
            if (isNewListing) return 0;
            var image = images.Find(x => x.Checksum == checksum);
            return image != null ? image.FileSize : 0;
        }

        private string GetMd5HashFromAttachmentMeta(DOVehicleAttachment attachment)
        {
            return GetHashOfAttachment(attachment);
        }

        /// <summary>
        /// The request's image count: the vehicle's images that the spec exports.
        /// </summary>
        private Task SetImagesAsync()
        {
            _request.ImageCount = CurrentBRInterface.BuildVehicleImageIndex(_requestExportSpec, _requestVehicle).Count;
            return Task.CompletedTask;
        }

        #endregion

        #region Request

        private Task<VehicleRequest> _getVehicleRequestData(DOExportSpec exportSpec, DOVehicleResult vehicle, DOExtenSpec extenSpec, DOLookupInternal lookup, DealerbaseApiClientEx client)
        {
            return GetVehicleRequestAsync(exportSpec, vehicle, extenSpec, lookup, client);
        }

        /// <summary>
        /// The vehicle's request: the category request of its class with the listing fields
        /// (BuildRequest), then its make and model, transmission, identification, engine, odometer,
        /// prices, measurements and weights from the API's metadata.
        /// </summary>
        private async Task<VehicleRequest> GetVehicleRequestAsync(DOExportSpec exportSpec, DOVehicle vehicle, DOExtenSpec extenSpec, DOLookupInternal lookup, DealerbaseApiClientEx client)
        {
            var vehicleResult = (DOVehicleResult)vehicle;
            _requestVehicle = vehicleResult;
            _requestClient = client;

            VehicleRequest request = await BuildRequest(vehicleResult, exportSpec, client);
            if (request == null) return null;

            MetadataResponse metadata = await MetadataAsync(client);
            request.StockNumber = vehicle.StockNo.ToString();

            SetBoatSpecificFields(request, vehicleResult);
            SetBerth(vehicleResult, request);
            SetConstructionType(vehicleResult, request, metadata);
            SetcylinderCapacity(vehicleResult, request);
            SetDeckTypes(vehicleResult, request, metadata);
            SetDraft(vehicleResult, request);
            SetEngineType(vehicleResult, request);
            SetEngineHours(vehicleResult, request);
            SetFuelCapacity(vehicleResult, request);
            SetHorsepower(vehicleResult, request);
            SetIdentification(vehicleResult, request);
            SetInteriorDetails(vehicleResult, request);
            SetIsofix(vehicleResult, request);
            SetLayout(vehicleResult, request, metadata);
            SetLength(vehicleResult, request);
            SetOdometer(vehicleResult, request, metadata);
            SetOrcAmount(vehicleResult, request);
            SetOrcIncluded(vehicleResult, request);
            SetPropulsion(vehicleResult, request, metadata);

            await AddManufacturerMetadata(vehicleResult, request, metadata, new List<DtiVehicleMapping> { GetMapping(vehicleResult, exportSpec) }, metadata);
            AddTransmissionMetadata(vehicleResult, request, metadata);
            AddTyreSize(vehicleResult, request);
            AddVehicleMeasurements(vehicleResult, request);
            AddWaterCapacity(vehicleResult, request);
            AddWeightDetails(vehicleResult, request);
            AddWheelbase(vehicleResult, request);
            return request;
        }

        private Task<MetadataResponse> GetDealerbaseMetadataAsync(DealerbaseApiClientEx client)
        {
            return MetadataAsync(client);
        }

        /// <summary>
        /// The manufacturer's models (its metadata, read once per manufacturer).
        /// </summary>
        private Task<ManufacturerMetadataResponse> GetModelsAsync(MetadataResponse metadata, int manufacturerId)
        {
            return ManufacturersAsync(manufacturerId, _requestClient);
        }

        /// <summary>
        /// The mapping whose make, model or body name is the vehicle's.
        /// </summary>
        private DtiVehicleMapping GetVehicleMapping(DOVehicleResult vehicle, List<DtiVehicleMapping> vehicleMappings)
        {
            return vehicleMappings.FirstOrDefault(mapping => mapping != null
                && (mapping.Manufacturer?.MapFrom == vehicle.ManuCaption || mapping.Model?.MapFrom == vehicle.ModelCaption || mapping.BodyStyle?.MapFrom == vehicle.BodyStyleCaption
                    || mapping.Manufacturer?.MapFrom == CurrentBRInterface.GetVehicleExportFieldValue(CurrentBREnvironment, vehicle, ExportVehicleField.MfCode)
                    || mapping.Model?.MapFrom == CurrentBRInterface.GetVehicleExportFieldValue(CurrentBREnvironment, vehicle, ExportVehicleField.ModelCode)
                    || mapping.BodyStyle?.MapFrom == CurrentBRInterface.GetVehicleExportFieldValue(CurrentBREnvironment, vehicle, ExportVehicleField.CarBodytype)));
        }

        /// <summary>
        /// The code of the vehicle's transmission, which some models' types are named by.
        /// </summary>
        private string GetTransmissionCodeToType()
        {
            return _requestVehicle != null ? _requestVehicle.TransmissionCode : string.Empty;
        }

        /// <summary>
        /// The metadata entry of the request's category whose name or one of whose external names is
        /// the text, ignoring case; null when none is.
        /// </summary>
        private MetadataBase GetValueFromMetadata(VehicleRequest vehicleRequest, string text, ICollection<MetadataBase> metadata)
        {
            if (string.IsNullOrWhiteSpace(text) || metadata == null) return null;
            return metadata.FirstOrDefault(item => item.CategoriesSupported.Contains(vehicleRequest.CategoryId)
                && (string.Equals(item.Name, text, StringComparison.InvariantCultureIgnoreCase) || item.ExternalNames.Contains(text, StringComparer.InvariantCultureIgnoreCase)));
        }

        private MetadataBase FindTransmission(VehicleRequest vehicleRequest, string text, ICollection<MetadataBase> transmissions)
        {
            return GetValueFromMetadata(vehicleRequest, text, transmissions);
        }

        /// <summary>
        /// The export spec whose values the vehicle's export fields are read for.
        /// </summary>
        private DOExportSpec GetBusinessAccountId()
        {
            return _requestExportSpec;
        }

        private DOExportSpec GetExportEnvironment()
        {
            return _requestExportSpec;
        }

        /// <summary>
        /// Takes the spec's settings for the request being built: the vehicle's export settings of
        /// the spec.
        /// </summary>
        private void ApplyExportSpec(DOExportSpec spec)
        {
            _requestExportSpec = spec;
            _exportSettings = null;
            DOVehicleAttrib attribute = CurrentBRVehicle.SelectVehicleAtributes(_requestVehicle, VehicleAttributeType.ExportSetting, spec.ExportSpecId)
                .OfType<DOVehicleAttrib>().FirstOrDefault(x => x.AttribType == VehicleAttributeType.ExportSetting && !string.IsNullOrEmpty(x.Comment));
            if (attribute != null)
            {
                var document = new XmlDocument();
                document.LoadXml(attribute.Comment);
                _exportSettings = document.DocumentElement;
            }
        }

        /// <summary>
        /// The vehicle's export setting of the name for the spec; null when it has none.
        /// </summary>
        private string GetExportSetting(string name)
        {
            XmlNode node = _exportSettings?.SelectSingleNode(name);
            return node?.InnerText;
        }

        private bool? GetExportSettingFlag(string name)
        {
            bool value;
            return bool.TryParse(GetExportSetting(name), out value) ? value : (bool?)null;
        }

        /// <summary>
        /// The category request of the vehicle class (BuildRequestAsync's categories); other classes
        /// are not listed.
        /// </summary>
        private VehicleRequest BuildRequestForVehicleClassType(VehicleClass vehicleClass)
        {
            VehicleRequest request;
            DealerbaseApiClientEx.CategoryType category;
            switch (vehicleClass)
            {
                case VehicleClass.PassengerVehicle:
                    request = new CarRequest(); category = DealerbaseApiClientEx.CategoryType.Car; break;
                case VehicleClass.GoodsVehicle:
                    request = new TruckRequest(); category = DealerbaseApiClientEx.CategoryType.Truck; break;
                case VehicleClass.Motorcycle:
                    request = new BikeRequest(); category = DealerbaseApiClientEx.CategoryType.Motorcycle; break;
                case VehicleClass.Boat:
                    request = new BoatRequest(); category = DealerbaseApiClientEx.CategoryType.Boat; break;
                case VehicleClass.Bus:
                    request = new BusRequest(); category = DealerbaseApiClientEx.CategoryType.Bus; break;
                case VehicleClass.Caravan:
                case VehicleClass.Motorhome:
                    request = new CamperRequest(); category = DealerbaseApiClientEx.CategoryType.Camper; break;
                case VehicleClass.Machine:
                    request = new MachineryRequest(); category = DealerbaseApiClientEx.CategoryType.Machinery; break;
                default:
                    throw new ArgumentException(string.Format("Unrecognised Dealerbase category {0}", vehicleClass));
            }
            request.CategoryId = (int)category;
            _request = request;
            return request;
        }

        #endregion

        #region Listing fields

        // Each sets the request's field of its name: from the vehicle's data of that name where it
        // holds one, else from the vehicle's export setting of that name for the spec.

        private void SetBullets()
        {
            _request.Bullets = GetExportSetting("Bullets");
        }

        private void SetCaption()
        {
            _request.Caption = _requestVehicle.Caption;
        }

        private void SetCategoryBusProfile()
        {
            _request.CategoryBusProfile = GetExportSetting("CategoryBusProfile");
        }

        private void SetCategoryRvMotorhome()
        {
            _request.CategoryRvMotorhome = GetExportSetting("CategoryRvMotorhome");
        }

        private void SetCategoryTruckEngineBrake()
        {
            _request.CategoryTruckEngineBrake = GetExportSetting("CategoryTruckEngineBrake");
        }

        private void SetComplianceDates()
        {
            _request.ComplianceDates = GetExportSetting("ComplianceDates");
        }

        private void SetDimensionClearance()
        {
            _request.DimensionClearance = GetExportSetting("DimensionClearance");
        }

        private void SetDimensionInternalHeight()
        {
            _request.DimensionInternalHeight = GetExportSetting("DimensionInternalHeight");
        }

        private void SetDimensionInternalLength()
        {
            _request.DimensionInternalLength = GetExportSetting("DimensionInternalLength");
        }

        private void SetDimensionInternalWidth()
        {
            _request.DimensionInternalWidth = GetExportSetting("DimensionInternalWidth");
        }

        private void SetEngineDisplacements()
        {
            _request.EngineDisplacements = _requestVehicle.EngineSizeCaption;
        }

        private void SetExternalBodyType()
        {
            _request.ExternalBodyType = _requestVehicle.BodyStyleCaption;
        }

        private void SetFaultsAccelerator()
        {
            _request.FaultsAccelerator = GetExportSetting("FaultsAccelerator");
        }

        private void SetFaultsFlagSensor()
        {
            _request.FaultsFlagSensor = GetExportSetting("FaultsFlagSensor");
        }

        private void SetFirearmsClassification()
        {
            _request.FirearmsClassification = GetExportSetting("FirearmsClassification");
        }

        private void SetGpsTrackerConnections()
        {
            _request.GpsTrackerConnections = GetExportSetting("GpsTrackerConnections");
        }

        private void SetGpsTrackers()
        {
            _request.GpsTrackers = GetExportSetting("GpsTrackers");
        }

        private void SetHasAccessibilityModifications()
        {
            _request.HasAccessibilityModifications = GetExportSettingFlag("HasAccessibilityModifications");
        }

        private void SetHasDamagedControlSystem()
        {
            _request.HasDamagedControlSystem = GetExportSettingFlag("HasDamagedControlSystem");
        }

        private void SetHasDamagedStructure()
        {
            _request.HasDamagedStructure = GetExportSettingFlag("HasDamagedStructure");
        }

        private void SetHasOutstandingRecall()
        {
            _request.HasOutstandingRecall = GetExportSettingFlag("HasOutstandingRecall");
        }

        private void SetHasRebuiltStructure()
        {
            _request.HasRebuiltStructure = GetExportSettingFlag("HasRebuiltStructure");
        }

        private void SetHasReplacedMajorComponent()
        {
            _request.HasReplacedMajorComponent = GetExportSettingFlag("HasReplacedMajorComponent");
        }

        private void SetImportHistory()
        {
            _request.ImportHistory = GetExportSetting("ImportHistory");
        }

        private void SetIsDamIngress()
        {
            _request.IsDamIngress = GetExportSettingFlag("IsDamIngress");
        }

        private void SetIsFiresDamage()
        {
            _request.IsFiresDamage = GetExportSettingFlag("IsFiresDamage");
        }

        private void SetIsInteriorBurnHoles()
        {
            _request.IsInteriorBurnHoles = GetExportSettingFlag("IsInteriorBurnHoles");
        }

        private void SetIsLeaks()
        {
            _request.IsLeaks = GetExportSettingFlag("IsLeaks");
        }

        private void SetIsModifications()
        {
            _request.IsModifications = _requestVehicle.InsuranceFlagsHasModifications == QuestionResult.None ? (bool?)null : _requestVehicle.InsuranceFlagsHasModifications == QuestionResult.Yes;
        }

        private void SetIsOdometerConcern()
        {
            _request.IsOdometerConcern = GetExportSettingFlag("IsOdometerConcern");
        }

        private void SetIsRustFramePanel()
        {
            _request.IsRustFramePanel = GetExportSettingFlag("IsRustFramePanel");
        }

        private void SetIsTurbo()
        {
            _request.IsTurbo = _requestVehicle.TurboId != Guid.Empty;
        }

        private void SetIsVehicleWrittenOff()
        {
            _request.IsVehicleWrittenOff = GetExportSettingFlag("IsVehicleWrittenOff");
        }

        private void SetPriceGuide()
        {
            _request.PriceGuide = GetExportSetting("PriceGuide");
        }

        private void SetPriceGuideDisplay()
        {
            _request.PriceGuideDisplay = GetExportSetting("PriceGuideDisplay");
        }

        private void SetRedirectUrl()
        {
            _request.RedirectUrl = GetExportSetting("RedirectUrl");
        }

        private void SetRestraintNotDeployment()
        {
            _request.RestraintNotDeployment = GetExportSetting("RestraintNotDeployment");
        }

        private void SetReverseCamera()
        {
            _request.ReverseCamera = GetExportSetting("ReverseCamera");
        }

        private void SetSaleBy()
        {
            _request.SaleBy = GetExportSetting("SaleBy");
        }

        private void SetServiceCutOut()
        {
            _request.ServiceCutOut = GetExportSetting("ServiceCutOut");
        }

        private void SetServiceHistory()
        {
            _request.ServiceHistory = GetExportSetting("ServiceHistory");
        }

        private void SetSplitterSelection()
        {
            _request.SplitterSelection = GetExportSetting("SplitterSelection");
        }

        private void SetStareOwner()
        {
            _request.StareOwner = GetExportSetting("StareOwner");
        }

        private void SetSteeringType()
        {
            _request.SteeringType = GetExportSetting("SteeringType");
        }

        private void SetSwitchOffVehicle()
        {
            _request.SwitchOffVehicle = GetExportSetting("SwitchOffVehicle");
        }

        private void SetTruckFuelTankSize()
        {
            _request.TruckFuelTankSize = GetExportSetting("TruckFuelTankSize");
        }

        private void SetTruckFuelTankSizeRight()
        {
            _request.TruckFuelTankSizeRight = GetExportSetting("TruckFuelTankSizeRight");
        }
        #endregion

        #region Log

        /// <summary>
        /// Records the error: on the vehicle (when append), else among the agent's messages, and in
        /// the publish's errors.
        /// </summary>
        private void _handleException(Exception ex, DOVehicle vehicle, bool append)
        {
            _handleException(ex.Message, append ? vehicle : null);
        }

        private void _handleException(string message, DOVehicle vehicle)
        {
            _exportErrors.Add(vehicle != null ? string.Format("{0}: {1}", vehicle.StockNo, message) : message);
            AddValidationText(message, vehicle);
        }

        private void LogAndAppendException(Exception ex, DOVehicle vehicle, bool append)
        {
            _handleException(ex, vehicle, append);
        }

        private void LogExportException(Exception ex, DOVehicle vehicle, bool append)
        {
            _handleException(ex, vehicle, append);
        }

        private void LogTriggerUpdateAndAppend(string message, DOVehicle vehicle)
        {
            AddValidationText(message, vehicle);
        }

        /// <summary>
        /// Reports the export's state to the progress handler.
        /// </summary>
        private void LogInformationExportStatus(string message, DOVehicle vehicle)
        {
            SendMessage(0, vehicle != null ? string.Format("{0}: {1}", vehicle.StockNo, message) : message);
        }

        #endregion
    }
}
