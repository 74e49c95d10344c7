/*
 * Exports a collection of vehicles to Dealerbase listings, one dealership at a time, and reports
 * progress through an optional event handler. StartExportTask first prepares the spec: it runs an
 * optional post-select script, looks up the CIN and summary-sheet report specs, and clears
 * outdated listings into a per-dealership map of API client and remote vehicles. It then
 * deactivates listings that share a stock number in other dealerships. For each dealership it
 * creates or updates listings, syncs images by hash and size, uploads report pages as images from
 * slot 18 onward, and deactivates remote listings that got no response. Throughout, text is
 * accumulated in lsText, which becomes the body of the system event saved at the end together with
 * the export date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.OpenAPIs;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Events;
using VehicleCollection = GarveRo.Core.DataObjects.DOBaseCollection;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public partial class ListingAgentDealerbase : ListingAgentBase
    {
        /// <summary>
        /// Progress values run from 0 to 5, 8 and 10 during preparation, move through the 10–90
        /// band per vehicle and again per listing removal, and end at 100. Exceptions are mostly
        /// logged per vehicle; only AggregateException escapes the per-vehicle loop.
        /// </summary>
        public async Task StartExportTask(
            DOExportSpec dataExportSpec,
            EventHandler<ProgressEventArgs> onExportProgressChanged,
            VehicleCollection includedVehicles,
            string apiUser,
            string apiPassword,
            Dictionary<string, List<DOCompany>> dealershipCompanies
            )
        {
            string lsText = string.Empty;
            DOLookupInternal liDataFilter = CurrentBREnvironment.SelectLookupInternal(dataExportSpec.DataFilterId);
            ExportDataFilter edf = (ExportDataFilter)liDataFilter.Member;

            DateTime currentDateTime = CurrentBREnvironment.GetCurrentDateTime();
            lsText += string.Format(ListingAgentResources.strings.StartOfExport, currentDateTime);
            lsText += string.Format(ListingAgentResources.strings.DataSourceSpecContext, ((ExportSpecProvider)dataExportSpec.SpecProvider.Member).ToString());

            // ProgressEventArgs takes a value and a message; the null-conditional call lets
            // callers pass no handler.
            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(0, ListingAgentResources.strings.PreparingExportData));

            // Every later step reads dataExportSpec.IncludedVehicles, so this assignment must come
            // before the script run and the counts below.
            dataExportSpec.IncludedVehicles = includedVehicles;
            // Trim is called without a null check, so a null script text throws here; a blank or
            // whitespace-only script skips the script call.
            if (dataExportSpec.PersistExportScriptPostSelectVehicles.Trim().Length > 0)
            {
                // The script receives the same collection object that is exported below, before
                // any listing work begins.
                CurrentBRScriptContext.ExecuteExportScriptPostSelectVehiclesPendingExport
                    (dataExportSpec.PersistExportScriptPostSelectVehicles, dataExportSpec.IncludedVehicles);
            }

            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(0, ListingAgentResources.strings.PendingExportVehicleSelectionComplete));

            // Select the docs that require inclusion
            var vehicleDocumentMetas = CurrentBRInterface.SelectVehicleDcoumentMetas((DOExportSpec)dataExportSpec);

            // Assess the need for data captur eof CIN, Vin, etc

            bool requirementCIN = false;
            Package.Core.DataObjects.DOReportSpec rsCIN = null;
            // A set flag whose report spec cannot be found is treated the same as an unset flag.
            if (dataExportSpec.ExportFlagsCIN)
            {
                rsCIN = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_CIN);
                requirementCIN = rsCIN != null;
            }

            // Same rule as the CIN block: the summary sheet is produced only when the flag is set
            // and the report spec lookup returns a value.
            bool requirementSummarySheet = false;
            Package.Core.DataObjects.DOReportSpec rsSummarySheet = null;
            if (dataExportSpec.ExportFlagsSummarySheet)
            {
                rsSummarySheet = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_VehicleSummarySheet);
                requirementSummarySheet = rsSummarySheet != null;
            }

            // The 5 percent step marks the end of report-spec preparation.
            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(5, ListingAgentResources.strings.PreparingExportData));

            // Count is taken after the post-select script has run on the collection.
            lsText += string.Format(ListingAgentResources.strings.VehiclesSelectedForExportCollection, dataExportSpec.IncludedVehicles.Count);
            lsText += string.Format(ListingAgentResources.strings.FlagIgnoreSpecialPricing, dataExportSpec.ExportFlagsIgnoreSpecialPrice.ToString());
            // The persist type lookup is cast to ExportPersistType only to write its name into the
            // log text.
            DOLookupInternal liPersistType = CurrentBREnvironment.SelectLookupInternal(dataExportSpec.PersistTypeId);
            lsText += string.Format(ListingAgentResources.strings.PersistType, ((ExportPersistType)liPersistType.Member).ToString());

            var pendingExportVehicles = dataExportSpec.IncludedVehicles;

            var dealershipVehicles = new Dictionary<string, DealerbaseDealershipVehicleClientWrap>();

            await this.ClearOutdatedListings(dataExportSpec, apiUser, apiPassword, dealershipCompanies, dealershipVehicles);

            // Reaches 8 percent before the cross-dealership deactivation pass.
            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(8, ListingAgentResources.strings.IndexingForExportMessageStock));
            // Runs before any create, update or upload so that a stock number moving to a new
            // dealership is taken down elsewhere first.
            foreach (DOVehicle pendingVehicle in pendingExportVehicles)
            {
                var pendingDoInternal = pendingVehicle;

                // Ensure the dealership is ok for export
                var dealershipIdAndName = dealershipCompanies.FirstOrDefault(x => x.Value.Any(company => company.Id == pendingDoInternal.CompanyId));

                var stockNoFromSource = CurrentBRInterface.GetVehicleExportFieldValue(this.GetExportEnvironment(), pendingDoInternal, ExportVehicleField.DealerWebsiteStockCode);

                // Ensure that the existing stock units which have been matched are marked for deactivation when stock is marked for publishing
                foreach (var dealerbaseDealershipVehicleClientWrap in dealershipVehicles)
                {
                    // Listings in the vehicle's own dealership are kept; they are updated later
                    // rather than deactivated.
                    if (dealerbaseDealershipVehicleClientWrap.Key == dealershipIdAndName.Key) continue; // No need to remove the matching stock number in the same dealership

                    // Matching is on the text of StockNo; only the first matching remote vehicle
                    // per dealership is handled.
                    var matchingStock = dealerbaseDealershipVehicleClientWrap.Value.Vehicles
                        .FirstOrDefault(y => y.StockNumber == pendingDoInternal.StockNo.ToString());

                    var matchingClient = dealerbaseDealershipVehicleClientWrap.Value.Client;
                    if (matchingStock == null) continue;

                    try
                    {
                        await this.PerformPublicationStatusAction(matchingClient, matchingStock.StockNumber, ListingStatusActionEnum.Deactivate, pendingDoInternal);
                        dealerbaseDealershipVehicleClientWrap.Value.Vehicles.Remove(matchingStock);
                    }
                    catch (Exception ex)
                    {
                        // On failure the listing stays in the list and the export continues with
                        // the next dealership entry.
                        LogExportException(ex, pendingDoInternal, true);
                        LogInformationExportStatus(string.Format(ListingAgentResources.strings.DeletionOfFailedo, pendingDoInternal.StockNo), pendingDoInternal);
                    }
                }
            }

            // Progress is now at 10 percent, the lower bound of the per-vehicle band.
            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(10, ListingAgentResources.strings.IndexingForImageExportMessageStock));

            // Clone the export data spec as though we are persisting an upate
            var modExportSpec = (DOExportSpec)dataExportSpec.Copy();
            // The copy carries a different data filter so the attachment metadata query below runs
            // against it while dataExportSpec itself is left unchanged.
            var lookupInternal = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.ExportDataFilter, 20);

            // Set the data filter
            modExportSpec.DataFilterId = lookupInternal.LookupInternalId;

            // Select the doc meta - only
            var attachmentMetas = CurrentBRInterface.SelectVehicleAttachmentMetas(modExportSpec);

            // Sent at the same 10 percent value, with a different message.
            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(10, ListingAgentResources.strings.LoadExportDataMessageMetas));

            // Handle export of images for all dealerships present in the filtered vehicle collection
            int lnSummary = 0;

            // lnSummary is declared outside this loop, so the per-vehicle counter and the progress
            // derived from it keep rising across all dealerships.
            foreach (var dealership in dealershipCompanies)
            {
                // First throws InvalidOperationException if a dealership has an empty company
                // list; only the first company's dealership entity is used.
                var dealershipEntity = dealership.Value.First().ContactExtDealership;

                // Obtain a subset of vehicles for the current dealership - doing the matching here removes the need for a 2nd lookup in the next foreach
                var (singleDealershipNameWithCharCodeFormat, concessionCharCode) = GetConcessionCharacterCodeFromDealershipId(dealershipEntity, dataExportSpec, apiPassword);
                var apiClientExisting = this.InitialiseApiClient(dataExportSpec, apiUser, apiPassword, dealershipEntity);
                // The client and the remote vehicle list used for every call below come from the
                // map, not from the client built on the previous line.
                var currentDealershipClientWrap = dealershipVehicles[singleDealershipNameWithCharCodeFormat];

                var client = currentDealershipClientWrap.Client;
                var vehicles = currentDealershipClientWrap.Vehicles;

                // Deferred query, enumerated once by the foreach below; it keeps vehicles whose
                // company belongs to this dealership.
                var dealershipPendingVehicles = pendingExportVehicles.Where(vehicle => dealership.Value.Any(company => company.Id == ((DOVehicle)vehicle).CompanyId));

                var exportErrors = new List<VehicleResponse>();
                int lnSummaryDealership = 0;
                int lnSummaryDealershipDeletions = 0;

                // Each element is cast to DOVehicleResult by the foreach, so an item of another
                // type throws InvalidCastException.
                foreach (DOVehicleResult cleanDoInternal in dealershipPendingVehicles)
                {
                    if (!string.IsNullOrEmpty(cleanDoInternal.ValidationText)) continue;
                    // Cancellation uses continue, not break, so the remaining vehicles are passed
                    // over without work and without advancing lnSummary.
                    if (dataExportSpec.CancellationToken.IsCancellationRequested) continue;

                    var currentStockProgressIndex = ++lnSummary;
                    // Maps the running count into the 10–90 band: for vehicle 3 of 12, 3 / 12 =
                    // 0.25, times 80 is 20, plus 10 gives 30.
                    var Progress = (int)(((decimal)currentStockProgressIndex / (decimal)pendingExportVehicles.Count) * 80) + 10;
                    onExportProgressChanged?.Invoke(this, new ProgressEventArgs(Progress, string.Format(ListingAgentResources.strings.IndexingMessageDocument, lnSummary, pendingExportVehicles.Count)));

                    // The existing remote listing with the same stock number, or null when the
                    // vehicle is new to this dealership.
                    var listing = vehicles.FirstOrDefault(dsdx => dsdx.StockNumber == cleanDoInternal.StockNo.ToString());
                    // Passed only to UpdateVehicleListing; it is true when the spec's data filter
                    // member equals 20.
                    var isDocumentationFilter = liDataFilter.Member == 20;
                    var vehicleImageIndex = CurrentBRInterface.BuildVehicleImageIndex(dataExportSpec, cleanDoInternal);
                    var imageCount = vehicleImageIndex.Count;

                    // A vehicle with an empty image index is neither created nor updated; it only
                    // gets an information log entry.
                    if (imageCount > 0)
                    {
                        try
                        {
                            var singleStockNumberFromSource = string.Empty;
                            var isNewListing = listing == null;
                            VehicleResponse vehicleResponse = null;

                            if (isNewListing)
                            {
                                // New listings are created through the dealership's client using
                                // the API credentials.
                                vehicleResponse = await this.CreateVehicleListing(client, dataExportSpec, cleanDoInternal, apiUser, apiPassword);
                            }
                            else
                            {
                                // Existing listings are updated in place with the matched remote
                                // listing.
                                vehicleResponse = await this.UpdateVehicleListing(client, dataExportSpec, cleanDoInternal, apiUser, apiPassword, listing, isDocumentationFilter);
                            }

                            if (vehicleResponse != null) exportErrors.Add(vehicleResponse);
                            if (vehicleResponse == null) continue;

                            // Image and report calls below address the listing by the stock number
                            // the API returned.
                            singleStockNumberFromSource = vehicleResponse.StockNumber;
                            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(0, ListingAgentResources.strings.ExportingImagesMessage));

                            // Attachments for this vehicle in ascending Sequence order; Sequence
                            // is also the remote image position used for upload.
                            var vehicleAttachmentMetas = attachmentMetas
                                .GetItems<DOVehicleAttachmentMeta>(x => x.VehicleId == cleanDoInternal.Id)
                                .OrderBy(x => ((DOVehicleAttachmentMeta)x).Sequence)
                                .ToList();
                            // Counted before posters, missing attachments or unchanged images are
                            // skipped, so this is the number of candidates, not of uploads.
                            lnSummaryDealership += vehicleAttachmentMetas.Count;

                            // Ensure we can allow for changes to vehicles listings already progressed to Dealerbase
                            var imagesDb = new List<ImageResponse>();
                            try
                            {
                                // If the fetch fails it is logged and imagesDb stays an empty
                                // list, so every later comparison sees no remote images.
                                imagesDb = (List<ImageResponse>)await client.GetVehicleImages(singleStockNumberFromSource);
                            }
                            catch (Exception ex)
                            {
                                LogExportException(ex, cleanDoInternal, true);
                            }

                            // Remote image positions parsed from each image's text.
                            var imageSource = imagesDb.Select(y => y.ImagePositionFromText()).ToList();
                            // Takes the lowest remote position above the local image count, minus
                            // one, or -1 when there is none. For example, with 5 local images and
                            // remote positions 1 to 8, the candidates are 6, 7 and 8, so the
                            // lowest is 6 and the result is 5.
                            var indexOfLastImageInImageSource = imageSource
                                .Where(z => z > vehicleImageIndex.Count)
                                .ToList()
                                .OrderBy(z => z - 2)
                                .ToList()
                                .FirstOrDefault() - 1;

                            // Trimming applies only to existing listings with more than one remote
                            // image, and only when there are fewer local images than remote ones
                            // or a remote position lies past the local count.
                            if (!isNewListing && imagesDb.Count > 1 && (imageCount < imagesDb.Count || indexOfLastImageInImageSource > 0))
                            {
                                // When no position lies past the local count, the result is -1, so
                                // the local image count is used as the cut point instead; for
                                // example, 3 local images against 5 remote gives 3.
                                if (indexOfLastImageInImageSource < 1)
                                {
                                    indexOfLastImageInImageSource = imageCount;
                                }

                                // Delete all images beyond count in the source
                                try
                                {
                                    // Replaces imagesDb with the API's response, so the hash and
                                    // size checks below see the trimmed set; on an exception
                                    // imagesDb keeps the earlier list.
                                    imagesDb = (List<ImageResponse>)await client.ImagesAllDELETEAsync(singleStockNumberFromSource, indexOfLastImageInImageSource);
                                }
                                catch (Exception ex)
                                {
                                    var apiException = ex as ApiException;
                                    // An ApiException with status 204 (No Content) is not logged;
                                    // any other failure is logged and the upload continues.
                                    if (apiException == null || apiException.StatusCode != 204)
                                    {
                                        LogExportException(ex, cleanDoInternal, true);
                                    }
                                }
                            }

                            if (vehicleAttachmentMetas.Count > 0)
                            {
                                // Select and transmit
                                for (int x = 0; x < vehicleAttachmentMetas.Count; x++)
                                {
                                    if (dataExportSpec.CancellationToken.IsCancellationRequested) continue;
                                    // With the ignore-posters flag set, attachments linked to a
                                    // poster (non-empty PosterId) are left out.
                                    if (dataExportSpec.ExportFlagsIgnorePosters && ((DOVehicleAttachmentMeta)vehicleAttachmentMetas[x]).PosterId != Guid.Empty) continue;
                                    if (cleanDoInternal == null) continue;

                                    // The sequence is both the target slot and the value placed in
                                    // the ProgressEventArgs below, so these events carry a slot
                                    // number rather than a percentage.
                                    var imageSequence = ((DOVehicleAttachmentMeta)vehicleAttachmentMetas[x]).Sequence;

                                    if (onExportProgressChanged != null)
                                    {
                                        string message = string.Format(ListingAgentResources.strings.ExportingImageMessageStock, (x + 1), vehicleAttachmentMetas.Count, imageSequence);
                                        onExportProgressChanged(this, new ProgressEventArgs(imageSequence, message));
                                    }

                                    var vehicleAttachmentInternal =
                                        CurrentBRInterface.SelectVehicleAttachment(
                                            cleanDoInternal,
                                            (DOVehicleAttachmentMeta)vehicleAttachmentMetas[x],
                                            false,
                                            true
                                        );

                                    // Attachments that cannot be selected are passed over without
                                    // logging.
                                    if (vehicleAttachmentInternal == null) continue;

                                    if (!dataExportSpec.ExportFlagsIgnoreOverlays)
                                    {
                                        // The overlay is built from the vehicle, attachment type,
                                        // attachment bytes and poster; a null result leaves the
                                        // attachment as selected.
                                        var overlayImage = this.CurrentBRVehicle.ApplyImageOverlay(cleanDoInternal, ((DOVehicleAttachmentMeta)vehicleAttachmentMetas[x]).AttachmentType, vehicleAttachmentInternal.ApplicableAttachment, ((DOVehicleAttachmentMeta)vehicleAttachmentMetas[x]).PosterId);

                                        if (overlayImage != null)
                                        {
                                            ((DOAttachmentBase)vehicleAttachmentInternal).DynamicAttachment = overlayImage;
                                        }
                                    }

                                    if (onExportProgressChanged != null)
                                    {
                                        var message = string.Format(ListingAgentResources.strings.ComparingMessageStock, (x + 1), vehicleAttachmentMetas.Count, imageSequence);
                                        onExportProgressChanged(this, new ProgressEventArgs(imageSequence, message));
                                    }

                                    // Allow for the scenario of when the image already exists
                                    if (vehicleAttachmentInternal.ApplicableAttachment == null && string.IsNullOrWhiteSpace(vehicleAttachmentInternal.AttachmentChecksum)) continue;

                                    // remoteFileSize is the size of the remote image with the same
                                    // hash; localFileSize is the size of the remote image at the
                                    // target slot. The upload is skipped only when both are
                                    // non-zero and equal.
                                    var md5Hash = this.GetMd5HashFromAttachmentMeta(vehicleAttachmentInternal);
                                    var remoteFileSize = this.GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, md5Hash);
                                    var localFileSize = GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, imageSequence);
                                    if (remoteFileSize != 0 && remoteFileSize == localFileSize) continue;

                                    // Bytes are fetched only after the hash check, so unchanged
                                    // images are never downloaded.
                                    if (vehicleAttachmentInternal.ApplicableAttachment == null || vehicleAttachmentInternal.ApplicableAttachment.Length == 0)
                                        CurrentBRInterface.DownloadBlobImageBytes(vehicleAttachmentInternal); // Ensure we have the original attachment

                                    // Uploads into the slot given by the attachment's sequence,
                                    // passing the size found there.
                                    await this.UploadImageCore(client, singleStockNumberFromSource, vehicleAttachmentInternal.ApplicableAttachment, imageSequence, localFileSize, cleanDoInternal);
                                }
                            }

                            var cleanDoInternalForReportRun = vehicleDocumentMetas.GetFirstItem<Package.Core.DataObjects.DOVehicle>(dvax => dvax.Id == cleanDoInternal.Id);
                            if (vehicleResponse != null && cleanDoInternalForReportRun != null && (requirementCIN | requirementSummarySheet))
                            {
                                if (onExportProgressChanged != null)
                                {
                                    string message = string.Format(ListingAgentResources.strings.ExportingReportMessageStock, ListingAgentResources.strings.Documents);
                                    onExportProgressChanged(this, new ProgressEventArgs(Progress, message));
                                }

                                var imagesToRunOn = 18; // Document images are positioned from 18 onwards
                                // Slot plan: with both reports, CIN pages go to 18 and 19 and the
                                // summary to 20. With summary only and AcceptImageCIN set, the
                                // start is 18 + 1 + 1 = 20. With CIN only, the start is 19.
                                if (!requirementCIN)
                                {
                                    imagesToRunOn++; // Use next spot in for serial in summary

                                    if (dataExportSpec.AcceptImageCIN)
                                    {
                                        imagesToRunOn++; // Use next spot in for CIN
                                    }
                                }
                                if (!requirementSummarySheet) imagesToRunOn++; // Use next spot in for summary

                                // Collects remote images whose parsed position is 0.
                                var docImages = imagesDb.FindAll(x => x.ImagePositionFromText() == 0);
                                // More than one such image clears the remote images from index 18,
                                // the document range, before the report pages are compared.
                                if (docImages.Count > 1)
                                {
                                    try
                                    {
                                        imagesDb = (List<ImageResponse>)await client.ImagesAllDELETEAsync(singleStockNumberFromSource, 18);
                                    }
                                    catch (Exception ex)
                                    {
                                        // Logged without a vehicle; the report pages are still
                                        // attempted against the current imagesDb.
                                        LogExportException(ex, null, true);
                                    }
                                }

                                if (requirementCIN && !dataExportSpec.CancellationToken.IsCancellationRequested)
                                {
                                    if (onExportProgressChanged != null)
                                    {
                                        onExportProgressChanged(this, new ProgressEventArgs(Progress, string.Format(ListingAgentResources.strings.ExportingCINMessageStock, lnSummary, pendingExportVehicles.Count)));
                                    }

                                    // The CIN report takes a single parameter: the vehicle found
                                    // in the document metadata.
                                    var reportParams = new DOBaseCollection();
                                    var reportParamVehicle = new DOReportParam();
                                    reportParamVehicle.Name = ListingAgentResources.constants.VehicleId;
                                    reportParamVehicle.ParamValue = cleanDoInternalForReportRun;
                                    reportParams.Add(reportParamVehicle);

                                    if (!dataExportSpec.CancellationToken.IsCancellationRequested)
                                    {
                                        // Page 0 of the CIN report. It is uploaded when no remote
                                        // image matches its hash, or the size matched by hash
                                        // differs from the size at its slot.
                                        var generatedReportImage = this.CurrentBRReportContext.RunReportJpeg(rsCIN, reportParams, 0);
                                        var localFileSize = GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, imagesToRunOn);
                                        var md5HashOfGenerated = Welvorio.Utilities.Common.Cryptography.Hashing.ComputeMd5Hash(generatedReportImage);
                                        var remoteFileSize = this.GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, md5HashOfGenerated);
                                        if (remoteFileSize == 0 || remoteFileSize != localFileSize)
                                        {
                                            lnSummaryDealershipDeletions++;
                                            await this.UploadImageCore(client, singleStockNumberFromSource, generatedReportImage, imagesToRunOn, localFileSize, cleanDoInternal);
                                        }
                                        // The slot advances whether or not the page was uploaded,
                                        // so page 1 always goes to the next slot.
                                        imagesToRunOn++;
                                    }

                                    if (!dataExportSpec.CancellationToken.IsCancellationRequested)
                                    {
                                        // Page 1 of the CIN report, uploaded under the same rule
                                        // as page 0.
                                        var generatedReportImage = this.CurrentBRReportContext.RunReportJpeg(rsCIN, reportParams, 1);
                                        var localFileSize = GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, imagesToRunOn);
                                        var md5HashOfGenerated = Welvorio.Utilities.Common.Cryptography.Hashing.ComputeMd5Hash(generatedReportImage);
                                        var remoteFileSize = this.GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, md5HashOfGenerated);
                                        if (remoteFileSize == 0 || remoteFileSize != localFileSize)
                                        {
                                            lnSummaryDealershipDeletions++;
                                            await this.UploadImageCore(client, singleStockNumberFromSource, generatedReportImage, imagesToRunOn, localFileSize, cleanDoInternal);
                                        }
                                        imagesToRunOn++;
                                    }
                                }

                                if (requirementSummarySheet && !dataExportSpec.CancellationToken.IsCancellationRequested)
                                {
                                    if (onExportProgressChanged != null)
                                    {
                                        onExportProgressChanged(this, new ProgressEventArgs(Progress, string.Format(ListingAgentResources.strings.ExportingSummarySheetMessageStock, lnSummary, pendingExportVehicles.Count)));
                                    }

                                    // Unlike the CIN run, this report receives its own report spec
                                    // as a parameter along with the vehicle.
                                    var summaryReportParams = new DOBaseCollection();
                                    var reportParamReportSpec = new DOReportParam();
                                    reportParamReportSpec.Name = ListingAgentResources.constants.ReportSpec;
                                    reportParamReportSpec.ParamValue = rsSummarySheet;
                                    summaryReportParams.Add(reportParamReportSpec);
                                    var reportParamVehicle = new DOReportParam();
                                    reportParamVehicle.Name = ListingAgentResources.constants.VehicleId;
                                    reportParamVehicle.ParamValue = cleanDoInternalForReportRun;
                                    summaryReportParams.Add(reportParamVehicle);

                                    var generatedReportImage = this.CurrentBRReportContext.RunReportJpeg(rsSummarySheet, summaryReportParams, 0);
                                    var localFileSize = GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, imagesToRunOn);
                                    var md5HashOfGenerated = Welvorio.Utilities.Common.Cryptography.Hashing.ComputeMd5Hash(generatedReportImage);
                                    var remoteFileSize = this.GetFileSizeFromExistingImageResponse(isNewListing, imagesDb, md5HashOfGenerated);
                                    // Same upload rule as the CIN pages; no slot advance follows
                                    // because the summary sheet is the last page.
                                    if (remoteFileSize == 0 || remoteFileSize != localFileSize)
                                    {
                                        await this.UploadImageCore(client, singleStockNumberFromSource, generatedReportImage, imagesToRunOn, localFileSize, cleanDoInternal);
                                        lnSummaryDealershipDeletions++;
                                    }
                                }
                            }
                        }
                        catch (System.AggregateException ex)
                        {
                            // AggregateException leaves the method and abandons the rest of the
                            // export, including the date update and the system event.
                            throw;
                        }
                        catch (Exception ex)
                        {
                            // Any other failure is logged without a vehicle, and the loop moves on
                            // to the next vehicle.
                            LogExportException(ex, null, true);
                        }
                    }
                    else
                    {
                        // Vehicles with no images to export get this log entry instead of a
                        // listing call.
                        LogInformationExportStatus(string.Format(ListingAgentResources.strings.NoImagesForExportMessageStock, cleanDoInternal.StockNo), cleanDoInternal);
                    }
                }

                // Per-dealership totals are appended once every vehicle in the dealership has been
                // processed.
                lsText += string.Format(ListingAgentResources.strings.FileCountsCreate, lnSummaryDealership);
                lsText += string.Format(ListingAgentResources.strings.FileCountsDelete, lnSummaryDealershipDeletions);
                // Remote listings left in this dealership with no recorded response are
                // deactivated: with remote A, B and C and responses for A and C, only B is
                // removed.
                var includedVehiclesToHaveListingsRemoved = vehicles.Where(x => exportErrors.All(y => y.StockNumber != x.StockNumber)).ToList();
                var lnSummaryListingsRemoved = 0;
                foreach (var vehicle in includedVehiclesToHaveListingsRemoved)
                {
                    var currentStockProgressIndex = ++lnSummaryListingsRemoved;
                    // Reuses the 10–90 band against the removal count, so progress restarts within
                    // the band for each dealership.
                    var Progress = (int)(((decimal)currentStockProgressIndex / (decimal)includedVehiclesToHaveListingsRemoved.Count) * 80) + 10;
                    onExportProgressChanged?.Invoke(this, new ProgressEventArgs(Progress, string.Format(ListingAgentResources.strings.RemovingInvalidListingMessageStock, currentStockProgressIndex, includedVehiclesToHaveListingsRemoved.Count)));

                    // Checked after the progress event, so a cancelled run still reports each step
                    // but deactivates nothing.
                    if (dataExportSpec.CancellationToken.IsCancellationRequested) continue;

                    try
                    {
                        await this.PerformPublicationStatusAction(client, vehicle.StockNumber, ListingStatusActionEnum.Deactivate, null);
                    }
                    catch (Exception ex)
                    {
                        // A failed deactivation is logged as status text with the API message,
                        // then as an exception, and the loop continues.
                        this.LogInformationExportStatus(ListingAgentResources.strings.DeactivationOfListing + vehicle.StockNumber + ListingAgentResources.strings.DealerbaseErrorDetails + ex.Message, null);
                        this.LogExportException(ex, null, false);
                    }
                }

                // Both strings are formatted with an empty argument, so only their fixed text is
                // added to the log.
                lsText += string.Format(ListingAgentResources.strings.ListingRemovalCount, string.Empty);
                lsText += string.Format(ListingAgentResources.strings.ListingValidationFailuresCsv, string.Empty);
            }

            // Sent after every dealership is done, even when the run was cancelled.
            onExportProgressChanged?.Invoke(this, new ProgressEventArgs(100, ListingAgentResources.strings.CompletingDataExportSession));

            // Update last export date time
            var exportSpec = this.CurrentBRInterface.SelectExportSpec(dataExportSpec.Id);
            // The spec is reloaded by Id and saved with the start time; this happens whether or
            // not the run was cancelled.
            exportSpec.LastExportDate = currentDateTime;
            this.CurrentBRInterface.SaveExportSpec(null, exportSpec);

            // Log system events unless the call has been canceled
            bool persistResult = true;
            // persistResult is set to true just above, so only the cancellation check decides
            // whether the event is written.
            if (persistResult)
            {
                if (!dataExportSpec.CancellationToken.IsCancellationRequested)
                {
                    // Vehicles holding a validation text have it appended to the event log text.
                    DOBaseCollection lReturnError = includedVehicles.GetItems<DOVehicleResult>(x => !string.IsNullOrEmpty(((DOVehicle)x).ValidationText));

                    if (lReturnError.Count > 0)
                    {
                        foreach (DOVehicleResult lResult in lReturnError)
                        {
                            lsText += string.Format("\r\nValidation Error: {0}, {1}", lResult.StockNo, lResult.ValidationText);
                        }
                    }

                    // Messages from the class's validationErrorMessages list are appended after
                    // the per-vehicle validation errors.
                    if (this.validationErrorMessages.Count > 0)
                    {
                        foreach (string s in this.validationErrorMessages)
                        {
                            lsText += "\r\nValidation Error: " + s;
                        }
                    }

                    // The event is keyed by ExportSpecId and carries the whole of lsText as its
                    // detail.
                    DOSystemEvent le = CurrentBREnvironment.CreateSystemEvent(SystemEventType.InterfaceCompleted, SystemEventCategory.VehicleExport, dataExportSpec.ExportSpecId.ToString(), string.Format(ListingAgentResources.strings.PartnersVehiclesLogged, dataExportSpec.Name), lsText);
                    // CustomField1 stores the exported collection's identifiers as CSV.
                    le.CustomField1 = dataExportSpec.IncludedVehicles.CsvIds;
                    CurrentBREnvironment.SaveSystemEvent(null, le);
                }
            }
        }
    }
}
