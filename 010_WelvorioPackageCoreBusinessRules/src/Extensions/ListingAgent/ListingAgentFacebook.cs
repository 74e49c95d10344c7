/*
 * Builds a CSV vehicle feed for one export spec and uploads it to public blob storage. RunService
 * loads the export's vehicles and their attachment metadata, writes a quoted header row taken from
 * the DisplayName attributes on the nested row class, and then calls PopulateValue once per
 * vehicle. PopulateValue fills a row object whose attributed properties are read by reflection and
 * escaped into cells by the nested CSV helper. It finds a primary image URL, uploading overlaid or
 * raw image bytes under a per-vehicle overlay directory when needed, and fills prices, labels and
 * mapped lookup captions through the Map helpers. After the loop the CSV is uploaded unless
 * cancellation was requested, the export spec's last-export date is saved, and CleanupStorageCache
 * passes unreferenced overlay blobs and XML blobs from the export directory to the storage delete
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Exceptions;
using Microsoft.WindowsAzure.Storage.Blob;
using VehicleBodyStyleType = Welvorio.Package.Core.DataObjects.VehicleBodyStyle;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public partial class ListingAgentFacebook : ListingAgentBase
    {
        /// <summary>
        /// One CSV row. Only properties with a DisplayName attribute become columns, and the
        /// attribute text, not the property name, is the header. StockNo, ManuCaption and
        /// ModelCaption have no attribute, so they are never written directly and only feed the
        /// computed columns that return them.
        /// </summary>
        class DOListingAgentFacebook
        {
            public int StockNo { get; set; }
            public string ManuCaption { get; set; }
            public string ModelCaption { get; set; }

            /// <summary>
            /// Read-only mirror of StockNo. vehicle_id returns this value again, so the stock
            /// number appears in both the id and vehicle_id columns.
            /// </summary>
            [DisplayName("id")]
            public int id
            {
                get { return this.StockNo; }
            }

            [DisplayName("link")]
            public string link { get; set; }
            [DisplayName("image_link")]
            public string image_link { get; set; }
            [DisplayName("additional_image_link")]
            public string additional_image_link { get; set; }
            [DisplayName("google_product_category")]
            public string google_product_category { get; set; }
            [DisplayName("sale_price_effective_date")]
            public string sale_price_effective_date { get; set; }
            /// <summary>
            /// brand and make both return ManuCaption, so the manufacturer caption is written twice
            /// per row.
            /// </summary>
            [DisplayName("brand")]
            public string brand { get { return ManuCaption; } }
            [DisplayName("item_group_id")]
            public string item_group_id { get; set; }
            [DisplayName("color")]
            public string color { get; set; }
            [DisplayName("availability")]
            public string availability { get; set; }
            [DisplayName("condition")]
            public string condition { get; set; }
            [DisplayName("custom_label_0")]
            public string custom_label_0 { get; set; }
            [DisplayName("custom_label_1")]
            public string custom_label_1 { get; set; }
            [DisplayName("custom_label_2")]
            public string custom_label_2 { get; set; }
            [DisplayName("custom_label_3")]
            public string custom_label_3 { get; set; }
            [DisplayName("custom_label_4")]
            public string custom_label_4 { get; set; }
            [DisplayName("title")]
            public string title { get; set; }
            [DisplayName("description")]
            public string description { get; set; }
            [DisplayName("price")]
            public string price { get; set; }
            [DisplayName("sale_price")]
            public string sale_price { get; set; }
            [DisplayName("rich_text_description")]
            public string rich_text_description { get; set; }
            [DisplayName("vehicle_id")]
            public int vehicle_id { get { return id; } }
            [DisplayName("vehicle_type")]
            public string vehicle_type { get; set; }
            /// <summary>
            /// Computed from link, so url and link always hold the same text.
            /// </summary>
            [DisplayName("url")]
            public string url { get { return link; } }
            [DisplayName("make")]
            public string make { get { return ManuCaption; } }
            [DisplayName("model")]
            public string model { get { return ModelCaption; } }
            [DisplayName("year")]
            public int year { get; set; }
            /// <summary>
            /// The header contains a dot, which a C# property name cannot, so this header can only
            /// come from the attribute.
            /// </summary>
            [DisplayName("mileage.value")]
            public int mileage_value { get; set; }
            [DisplayName("mileage.unit")]
            public string mileage_unit { get; set; }
            /// <summary>
            /// Returns image_link, so the image_link and image[0].url cells are identical,
            /// including when both are empty.
            /// </summary>
            [DisplayName("image[0].url")]
            public string image0Url { get { return image_link; } }
            [DisplayName("transmission")]
            public string transmission { get; set; }
            [DisplayName("fuel_type")]
            public string fuel_type { get; set; }
            [DisplayName("body_style")]
            public string body_style { get; set; }
            [DisplayName("drive_train")]
            public string drive_train { get; set; }
            [DisplayName("vin")]
            public string vin { get; set; }
            [DisplayName("address")]
            public string address { get; set; }
            /// <summary>
            /// exterior_color repeats color, and state_of_vehicle below repeats condition.
            /// </summary>
            [DisplayName("exterior_color")]
            public string exterior_color { get { return color; } }
            [DisplayName("state_of_vehicle")]
            public string state_of_vehicle { get { return condition; } }
            [DisplayName("region")]
            public string region { get; set; }
            /// <summary>
            /// Set to 0 by PopulateValue when the vehicle has no company. The value is written
            /// through ToString, so the decimal separator follows the current culture.
            /// </summary>
            [DisplayName("latitude")]
            public decimal latitude { get; set; }
            [DisplayName("longitude")]
            public decimal longitude { get; set; }
            [DisplayName("automotive_availability")]
            public string automotive_availability { get; set; }
            [DisplayName("automotive_condition")]
            public string automotive_condition { get; set; }
        }

        /// <summary>
        /// Cell-level CSV quoting. RunService passes each property value of each data row through
        /// Escape. Header cells are quoted separately, without this helper.
        /// </summary>
        static class DOListingAgentFacebookCsvManager
        {
            private const string DQuote = "\"";
            private const string EscapedDoubleQuote = "\"\"";
            /// <summary>
            /// Any of these four characters forces the whole cell into double quotes. Commas
            /// separate cells, and quotes or line breaks inside an unquoted cell would split or
            /// corrupt the row.
            /// </summary>
            private static char[] CharactersThatMustBeQuoted = { ',', '"', '\n', '\r' };

            /// <summary>
            /// Encode the object output to be escaped.
            /// </summary>
            /// <param name="objectValue"></param>
            /// <returns></returns>
            public static string Escape(object objectValue)
            {
                // A null value becomes an empty cell, not the text "null".
                string ret = string.Empty;

                if (objectValue != null)
                {
                    ret = objectValue.ToString();

                    // Quotes are doubled before the value is wrapped, so the outer quotes added
                    // below are not doubled themselves. Example: He said "hi" becomes He said
                    // ""hi"" here.
                    if (ret.Contains(DQuote))
                    {
                        ret = ret.Replace(DQuote, EscapedDoubleQuote);
                    }

                    // A value that had a quote still contains one after doubling, so it is always
                    // wrapped. The example above ends as "He said ""hi""", and a,b becomes "a,b".
                    if (ret.IndexOfAny(CharactersThatMustBeQuoted) > -1)
                    {
                        ret = DQuote + ret + DQuote;
                    }
                }

                return ret;
            }

            /// <summary>
            /// Un encode the object output to be unescaped.
            /// </summary>
            /// <param name="value"></param>
            /// <returns></returns>
            public static string Unescape(string value)
            {

                // Reverses Escape only for values that start and end with a quote. It strips the
                // outer pair and then turns each doubled quote back into one. Values without
                // surrounding quotes are returned unchanged, even if they contain doubled quotes.
                if (value.StartsWith(DQuote) && value.EndsWith(DQuote))
                {
                    value = value.Substring(1, value.Length - 2);

                    if (value.Contains(EscapedDoubleQuote))
                    {
                        value = value.Replace(EscapedDoubleQuote, DQuote);
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// Passes the session, extension spec and progress handler straight to ListingAgentBase. No
        /// state of its own is set up here.
        /// </summary>
        public ListingAgentFacebook(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
            : base(userSession, extenSpec, progressEventHandler)
        {
        }

        /// <summary>
        /// Produces the whole feed. extenParams must contain a DOExportSpec and may contain a
        /// ProgressEventHandler; GetParameter finds both by type. The method throws when no
        /// extension spec for this listing agent is stored. Otherwise it saves the refreshed export
        /// spec with LastExportDate set, and runs storage cleanup, even when cancellation was
        /// requested during the loop.
        /// </summary>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            // Get current date
            var extenSpecStartDate = CurrentBREnvironment.GetCurrentDateTime();

            // Get the extension spec
            var extenSpec = CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.ListingAgentFacebook);
            if (extenSpec == null)
            {
                // extenServiceType is used only to fill the warning message. It does not otherwise
                // change the run.
                throw new ApplicationInvalidOperationException(string.Format(LocalizeManager.GetString(ClientResourceKey.Warning_0009_Message), extenServiceType));
            }

            // The export spec parameter drives the whole run: vehicle selection, storage paths,
            // overlay flags and the cancellation token.
            var parameterExportSpec = GetParameter(extenParams, typeof(DOExportSpec)) as DOExportSpec;

            var vehicles = CurrentBRInterface.SelectExportVehicles(parameterExportSpec);
            // Vehicle attributes of the RetailImageOrder type are loaded for this export spec id
            // before any row is built.
            CurrentBRVehicle.PopulateVehicleAtributes(vehicles, VehicleAttributeType.RetailImageOrder, parameterExportSpec.ExportSpecId);

            // Populate localized
            var localizedStockNo = LocalizeManager.GetString(ClientResourceKey.CommonFieldTextTranslation_Txt_StockNo);

            var progressEventHandler = GetParameter(extenParams, typeof(ProgressEventHandler)) as ProgressEventHandler;

            // One-based counter of processed vehicles. It drives both the percentage and the "i of
            // Count" progress text.
            var i = 0;
            // Path parts joined with the slash character: the optional storage directory, then the
            // overlay directory name. With directory "exports" the result is exports, a slash and
            // the overlay name. With a blank directory it is just the overlay name.
            var azureYearDirectoryPath = new List<string>();
            if (!string.IsNullOrWhiteSpace(parameterExportSpec.PersistTypeStorageDirectoryPath))
            {
                azureYearDirectoryPath.Add(parameterExportSpec.PersistTypeStorageDirectoryPath);
            }
            azureYearDirectoryPath.Add(AzureOverlaysExportDirectoryName);
            var destinationDirectoryPath = string.Join(CurrentBRGlobalVariables.CharCoronalSlash.ToString(), azureYearDirectoryPath);
            var overlayImagesDirectory = destinationDirectoryPath;
            // Listed once, before the loop. PopulateValue searches this list for overlay blobs
            // that already exist, and CleanupStorageCache uses it to choose what to delete. Blobs
            // uploaded during this run are not in it.
            var cloudBlockBlobs = CurrentBRAzure.ListCloudBlockBlobsPublic(destinationDirectoryPath);
            // Cutoff four days before the current time, read separately from extenSpecStartDate.
            // Vehicles created at or after it get the new-arrival marker in their title.
            var yesterday = CurrentBREnvironment.GetCurrentDateTime().AddDays(-4);

            // Lazy LINQ query, re-run each time it is enumerated: once for the header and once for
            // every row. Headers and cells come from the same query, so columns line up as long as
            // reflection returns properties in the same order.
            var listingAgentProperties = typeof(DOListingAgentFacebook).GetProperties().Where(d => d.GetCustomAttribute<DisplayNameAttribute>() != null);
            var listingAgentHeaders = listingAgentProperties.Select(d => d.GetCustomAttribute<DisplayNameAttribute>(false)).ToList();
            // Header cells are always wrapped in double quotes, while data cells are quoted only
            // when Escape finds a special character.
            var headerLine = string.Join(CurrentBRGlobalVariables.CharComma.ToString(), listingAgentHeaders.Select(d => CurrentBRGlobalVariables.CharDoubleQuote + d.DisplayName + CurrentBRGlobalVariables.CharDoubleQuote));
            var sb = new StringBuilder(headerLine).AppendLine();

            // The vehicle list is attached to the spec before the metadata query, so that query
            // receives the spec together with the vehicles about to be exported.
            parameterExportSpec.IncludedVehicles = vehicles;
            var vehicleAttachmentMetas = CurrentBRInterface.SelectVehicleAttachmentMetas(parameterExportSpec);
            // Collects each row's image_link that contains the overlay directory name.
            // CleanupStorageCache uses these URLs to keep the matching blobs out of the delete
            // list.
            var directoriesToDelete = new List<string>();

            foreach (DOVehicle vehicle in vehicles)
            {
                // Cancellation is checked per vehicle. Once it is set, the remaining vehicles add
                // no rows and no progress events, but the loop still runs to the end.
                if (!parameterExportSpec.CancellationToken.IsCancellationRequested)
                {
                    // Add row
                    var outputItem = new DOListingAgentFacebook();
                    {
                        i++;

                        // calculate percentage completed
                        decimal percentageCompleted = (decimal)i / (decimal)vehicles.Count * 100;

                        if (progressEventHandler != null)
                        {
                            // Notify the caller that an event is to be raised
                            progressEventHandler(this, new ProgressEventArgs((int)percentageCompleted, string.Format(CurrentBRExportFeedFormat.ProgressStockNoFormat, localizedStockNo, i, vehicles.Count)));
                        }

                        // Populate values
                        outputItem = PopulateValue(parameterExportSpec, vehicle, overlayImagesDirectory, yesterday, extenSpecStartDate, vehicleAttachmentMetas, progressEventHandler, percentageCompleted, cloudBlockBlobs);
                    }

                    // Each attributed property is read by reflection and escaped. Null strings
                    // become empty cells, and ints and decimals use their default ToString.
                    var productLine = string.Join(CurrentBRGlobalVariables.CharComma.ToString(), listingAgentProperties.Select(d => DOListingAgentFacebookCsvManager.Escape(d.GetValue(outputItem, null))));
                    sb.AppendLine(productLine);

                    // Only images stored under the overlay directory are recorded. Plain
                    // attachment URLs never appear in the overlay listing, so they do not need to
                    // be kept.
                    if (!string.IsNullOrWhiteSpace(outputItem.image_link) && outputItem.image_link.Contains(AzureOverlaysExportDirectoryName))
                    {
                        directoriesToDelete.Add(outputItem.image_link);
                    }
                }
            }

            // Signals the upload stage once, after all rows are built, whether or not the run was
            // cancelled.
            if (progressEventHandler != null)
            {
                // Notify the caller that an event is to be raised
                progressEventHandler(this, new ProgressEventArgs(CurrentBRExportFeedFormat.UploadOutputToStorage));
            }

            // Refreshed instance of exportSpec
            var newExportSpec = CurrentBRInterface.SelectExportSpec(parameterExportSpec.Id);
            // Encoding.UTF8.GetBytes writes no byte-order mark, so the uploaded file starts
            // directly with the header row.
            var text = Encoding.UTF8.GetBytes(sb.ToString());

            // A cancelled run uploads nothing and leaves PersistTypeStorageDestinationUrl as
            // stored.
            if (!parameterExportSpec.CancellationToken.IsCancellationRequested)
            {
                var document = CurrentBRAzure.UploadDocumentPublic(parameterExportSpec.PersistTypeStorageDirectoryPath, parameterExportSpec.PersistTypeStorageFileName, text, DocumentCategory.ImageStorageCategory_1000000, CurrentBRAzure.ContainerNameDocumentsPublicExport);

                newExportSpec.PersistTypeStorageDestinationUrl = document.Url;
            }

            // The stored date is the start time taken before any vehicle was processed, not the
            // finish time. It is saved even for a cancelled run.
            newExportSpec.LastExportDate = extenSpecStartDate;
            CurrentBRInterface.SaveExportSpec(null, newExportSpec);

            // Clean up storage cache
            CleanupStorageCache(extenSpecStartDate, parameterExportSpec, azureYearDirectoryPath, cloudBlockBlobs, directoriesToDelete);
        }

        /// <summary>
        /// Builds one delete list from two sources and hands it to the storage delete call. The
        /// first source is overlay blobs from the pre-loop listing that no row referenced. The
        /// second is blobs in the export directory whose names end with the XML extension. Each
        /// item in the overlay listing must be a CloudBlockBlob, because the foreach casts it and
        /// any other IListBlobItem would throw InvalidCastException.
        /// </summary>
        private void CleanupStorageCache(DateTime currentDateTime, DOExportSpec exportSpec, List<string> azureDirectory, List<IListBlobItem> cloudBlockBlobs, List<string> directoriesToDelete)
        {
            var tempCloudBlockBlobs = new List<IListBlobItem>();
            foreach (CloudBlockBlob cloudBlockBlob in cloudBlockBlobs)
            {
                // The match is a substring test against full URLs. A blob named dir/123/a.jpg is
                // kept when some referenced image_link contains dir/123/a.jpg anywhere, for
                // example as its path tail before a query string.
                if (!directoriesToDelete.Any(d => d.Contains(cloudBlockBlob.Name)))
                {
                    tempCloudBlockBlobs.Add(cloudBlockBlob);
                }
            }

            var azureYearDirectoryPath = new List<string>();
            if (!string.IsNullOrWhiteSpace(exportSpec.PersistTypeStorageDirectoryPath))
            {
                azureYearDirectoryPath.Add(exportSpec.PersistTypeStorageDirectoryPath);
            }
            // Lists the export directory itself, without the overlay directory name, so the XML
            // filter below looks at files next to the feed.
            var existingActiveOverlays = CurrentBRAzure.ListCloudBlockBlobsPublic(string.Join(CurrentBRGlobalVariables.CharCoronalSlash.ToString(), azureYearDirectoryPath));
            tempCloudBlockBlobs.AddRange(existingActiveOverlays.Where(d => ((CloudBlockBlob)d).Name.EndsWith(CurrentBRGlobalVariables.XmlExtension)));

            // Delete directly
            CurrentBRAzure.DeleteCloudBlockBlobsPublic(tempCloudBlockBlobs, currentDateTime.AddDays(-2));
        }

        /// <summary>
        /// Turns the vehicle class into a localized vehicle-type caption for the vehicle_type
        /// column. Three motorcycle classes share one caption, and any class not listed, including
        /// each other car class, gets the default caption.
        /// </summary>
        private string MapVehicleType(VehicleClass in_VehicleClass)
        {
            string vehicleType;

            switch (in_VehicleClass)
            {
                case VehicleClass.CarDemo:
                    vehicleType = LocalizeManager.GetString(ClientResourceKey.Global_500060);
                    break;
                case VehicleClass.CarCPO:
                    vehicleType = LocalizeManager.GetString(ClientResourceKey.Global_500050);
                    break;
                case VehicleClass.CarVSC:
                    vehicleType = LocalizeManager.GetString(ClientResourceKey.Global_500030);
                    break;
                case VehicleClass.MotorcycleCarVSC:
                case VehicleClass.MotorcycleVSC:
                case VehicleClass.MotorcycleDemo:
                    vehicleType = LocalizeManager.GetString(ClientResourceKey.Global_500070);
                    break;
                case VehicleClass.MotorcycleNew:
                    vehicleType = LocalizeManager.GetString(ClientResourceKey.Global_500160);
                    break;
                default:
                    vehicleType = LocalizeManager.GetString(ClientResourceKey.Global_500010);
                    break;
            }

            return vehicleType;
        }

        /// <summary>
        /// Same class-to-caption idea, but with its own resource keys. The result is written to
        /// google_product_category. The three motorcycle classes again share one value, and
        /// unlisted classes fall to the default.
        /// </summary>
        private string MapState(VehicleClass in_VehicleClass)
        {
            string state;

            switch (in_VehicleClass)
            {
                case VehicleClass.CarCPO:
                    state = LocalizeManager.GetString(ClientResourceKey.Global_500130);
                    break;
                case VehicleClass.CarDemo:
                    state = LocalizeManager.GetString(ClientResourceKey.Global_500020);
                    break;
                case VehicleClass.MotorcycleNew:
                    state = LocalizeManager.GetString(ClientResourceKey.Global_500110);
                    break;
                case VehicleClass.MotorcycleCarVSC:
                case VehicleClass.MotorcycleDemo:
                case VehicleClass.MotorcycleVSC:
                    state = LocalizeManager.GetString(ClientResourceKey.Global_500080);
                    break;
                default:
                    state = LocalizeManager.GetString(ClientResourceKey.Global_500150);
                    break;
            }

            return state;
        }

        /// <summary>
        /// Builds one row from one vehicle. It needs the blob listing made before the loop so that
        /// existing overlay images are reused instead of regenerated. It raises an image progress
        /// event when it takes the attachment-metadata path. It can upload images to storage as a
        /// side effect, and it may load primary-image data and prices into the vehicle object
        /// itself.
        /// </summary>
        private DOListingAgentFacebook PopulateValue(DOExportSpec exportSpec, DOVehicle vehicle, string overlayImagesDirectory, DateTime yesterday, DateTime exportSpecStartDate, DOBaseCollection vehicleAttachmentMetas, ProgressEventHandler progressEventHandler, decimal percentageCompleted, List<IListBlobItem> cloudBlockBlobs)
        {
            var outputItem = new DOListingAgentFacebook();
            outputItem.StockNo = vehicle.StockNo;
            // Placeholder only: the composed title built near the end of this method replaces it.
            outputItem.title = vehicle.YearManuModelCaption;

            var tempDescription = CurrentBRInterface.GetVehicleExportFieldValue(exportSpec, vehicle, ExportVehicleField.Field_100860);
            // The choice depends on vehicle.Description, not on what the first lookup returned. A
            // blank Description switches to the other export field, even if the first field
            // produced text.
            if (string.IsNullOrWhiteSpace(vehicle.Description))
            {
                tempDescription = CurrentBRInterface.GetVehicleExportFieldValue(exportSpec, vehicle, ExportVehicleField.Field_100020);
            }
            // Both descriptions come from the same text and are capped at 5000 characters. The
            // rich-text copy first turns line breaks into HTML breaks.
            outputItem.description = MapValueLength(tempDescription);
            outputItem.rich_text_description = MapValueHtmlNewLineLength(tempDescription);
            outputItem.vehicle_type = MapVehicleType(vehicle.VehicleClass);

            // The stock number is substituted into the per-vehicle URL template. Stock 1234 fills
            // every AzureUrlVehicleStockNo placeholder with 1234.
            var azureFilePath = exportSpec.PersistTypeStorageVehicleUrl.Replace(AzureUrlVehicleStockNo, vehicle.StockNo.ToString());
            outputItem.link = azureFilePath;

            outputItem.ManuCaption = vehicle.ManuCaption;
            outputItem.ModelCaption = vehicle.ModelCaption;
            outputItem.year = vehicle.ManuYear;
            outputItem.mileage_value = vehicle.OdoReading;

            // Odometer units map to lower-case display names. Any unit other than kilometre or
            // mile leaves the mileage_unit cell empty.
            switch ((VehicleOdometerUnit)vehicle.OdometerUnit.Member)
            {
                case VehicleOdometerUnit.Kilometer:
                    outputItem.mileage_unit = DFO.OdometerUnit.KilometerDisplayName.ToLower();
                    break;
                case VehicleOdometerUnit.Mile:
                    outputItem.mileage_unit = DFO.OdometerUnit.MilesDisplayName.ToLower();
                    break;
                default:
                    outputItem.mileage_unit = string.Empty;
                    break;
            }

            var image0Url = string.Empty;
            // This vehicle's attachment metadata, ordered by Sequence, so images[0] is the lowest
            // sequence number.
            var images = vehicleAttachmentMetas.GetItems<DOVehicleAttachmentMeta>(d1 => d1.VehicleId == vehicle.VehicleId).OrderBy(d => ((DOVehicleAttachmentMeta)d).Sequence).ToList();
            if (images.Count > 0)
            {
                var vehicleAttachmentMeta = (DOVehicleAttachmentMeta)images[0];
                // This path runs only when the lowest sequence number is exactly 1. Otherwise
                // image0Url stays empty and the primary-image fallback below takes over.
                if (vehicleAttachmentMeta.Sequence == 1)
                {
                    if (!exportSpec.CancellationToken.IsCancellationRequested)
                    {
                        if (progressEventHandler != null)
                        {
                            // Notify the caller that an event is to be raised
                            progressEventHandler(this, new ProgressEventArgs((int)percentageCompleted, GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportDetails, ResourceClassKey.Global, ResourceStringKey.Txt_Image)));
                        }

                        // ImageMax attachments use Overlay1Id and every other type uses
                        // Overlay2Id. An overlay is requested only when overlays are not ignored
                        // and the chosen id is not Guid.Empty.
                        var primaryImageId = vehicleAttachmentMeta.AttachmentType == AttachmentType.ImageMax ? vehicle.Overlay1Id : vehicle.Overlay2Id;
                        var includeOverlay = !exportSpec.ExportFlagsIgnoreOverlays && primaryImageId != Guid.Empty;
                        var vehicleAttachment = CurrentBRInterface.SelectVehicleAttachment(vehicle, vehicleAttachmentMeta, includeOverlay);
                        if (vehicleAttachment != null)
                        {
                            // The overlaid bytes replace DynamicAttachment only when
                            // ApplyImageOverlay returns something. A null result keeps whatever
                            // the attachment already held.
                            if (!exportSpec.ExportFlagsIgnoreOverlays)
                            {
                                // Apply overlay
                                var dynamicAttachment = CurrentBRVehicle.ApplyImageOverlay(vehicle, vehicleAttachmentMeta.AttachmentType, vehicleAttachment.ApplicableAttachment, vehicleAttachmentMeta.PosterId);
                                if (dynamicAttachment != null)
                                {
                                    vehicleAttachment.DynamicAttachment = dynamicAttachment;
                                }
                            }

                            // A null DynamicAttachment makes the comparison false, so it goes to
                            // the else branch. Non-empty bytes are uploaded to the vehicle's
                            // overlay directory, named from the attachment id and the original
                            // file extension.
                            if (vehicleAttachment.DynamicAttachment?.Length > 0)
                            {
                                var documentOverlay = CurrentBRAzure.UploadDocumentPublic(string.Format(AzureExportOverlayServefileDirectoryPath, overlayImagesDirectory, vehicle.VehicleId), string.Format(AzureExportOverlayFileName, vehicleAttachmentMeta.VehicleAttachmentId, Path.GetExtension(vehicleAttachmentMeta.FileName)), vehicleAttachment.DynamicAttachment, DocumentCategory.ImageStorageCategory_10020, CurrentBRGlobalVariables.AzureTableFolderExportOverlays);
                                image0Url = documentOverlay.Url;
                            }
                            else
                            {
                                image0Url = vehicleAttachment.AttachmentUrl;
                            }

                            // When neither the overlay nor the attachment gave a URL, the raw
                            // ApplicableAttachment bytes are uploaded under the same naming
                            // scheme. JpgExtension is used if the file name has no extension.
                            if (string.IsNullOrWhiteSpace(image0Url))
                            {
                                var fileExtension = Path.GetExtension(vehicleAttachment.FileName);
                                if (string.IsNullOrWhiteSpace(fileExtension))
                                {
                                    fileExtension = CurrentBRGlobalVariables.JpgExtension;
                                }
                                var documentOverlay = CurrentBRAzure.UploadDocumentPublic(string.Format(AzureExportOverlayServefileDirectoryPath, overlayImagesDirectory, vehicle.VehicleId), string.Format(AzureExportOverlayFileName, vehicleAttachmentMeta.VehicleAttachmentId, fileExtension), vehicleAttachment.ApplicableAttachment, DocumentCategory.ImageStorageCategory_10020, CurrentBRGlobalVariables.AzureTableFolderExportOverlays);
                                image0Url = documentOverlay.Url;
                            }
                        }
                    }
                }
            }

            // Fallback when the attachment-metadata path produced no URL: the vehicle's primary
            // image is loaded into vehicle.VehiclePrimaryImage and used instead.
            if (string.IsNullOrWhiteSpace(image0Url))
            {
                CurrentBRVehicle.PopulateVehiclePrimaryImage(vehicle, true, false, false);
                if (vehicle.VehiclePrimaryImage != null)
                {
                    // Expected overlay blob name for the primary image, matched by substring
                    // against the pre-loop listing. A hit means an overlay from an earlier run can
                    // be reused.
                    var expectedBlobName = string.Format(AzureExportOverlayServefileUrl, vehicle.VehicleId, vehicle.VehiclePrimaryImage.VehicleAttachmentId, Path.GetExtension(vehicle.VehiclePrimaryImage.FileName));
                    var blobItem = cloudBlockBlobs.FirstOrDefault(d => ((CloudBlockBlob)d).Name.Contains(expectedBlobName));

                    // Vehicles whose primary image already has a URL use it directly, unless
                    // overlays apply. Those without a URL must have their bytes uploaded below.
                    if (!string.IsNullOrWhiteSpace(vehicle.VehiclePrimaryImage.FullAttachment.AttachmentUrl))
                    {
                        if (!exportSpec.ExportFlagsIgnoreOverlays)
                        {
                            if (vehicle.Overlay1Id != Guid.Empty)
                            {
                                // No cached overlay blob exists, so one is built now. Empty image
                                // bytes are first filled from blob storage, so the overlay has
                                // something to draw on.
                                if (blobItem == null)
                                {
                                    if (vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment.Length == 0)
                                    {
                                        CurrentBRVehicle.PopulateVehicleImageAzureBlob(vehicle.VehiclePrimaryImage.FullAttachment);
                                    }

                                    var dynamicAttachment = CurrentBRVehicle.ApplyImageOverlay(vehicle, AttachmentType.ImageMax, vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment, vehicle.VehiclePrimaryImage.FullAttachment.PosterId);
                                    if (dynamicAttachment != null)
                                    {
                                        var documentOverlay = CurrentBRAzure.UploadDocumentPublic(string.Format(AzureExportOverlayServefileDirectoryPath, overlayImagesDirectory, vehicle.VehicleId), string.Format(AzureExportOverlayFileName, vehicle.VehiclePrimaryImage.VehicleAttachmentId, Path.GetExtension(vehicle.VehiclePrimaryImage.FileName)), dynamicAttachment, DocumentCategory.ImageStorageCategory_10020, CurrentBRGlobalVariables.AzureTableFolderExportOverlays);
                                        image0Url = documentOverlay.Url;
                                    }
                                    else if (blobItem != null)
                                    {
                                        image0Url = CurrentBRDealerzone.CreateStorageAccountPublicBlobSharedAccessSignature(((CloudBlockBlob)blobItem).Name, -1).ToString();
                                    }
                                    else
                                    {
                                        // When no overlay image came back, the unmodified primary
                                        // image bytes are uploaded to the same overlay path
                                        // instead.
                                        var documentOverlay = CurrentBRAzure.UploadDocumentPublic(string.Format(AzureExportOverlayServefileDirectoryPath, overlayImagesDirectory, vehicle.VehicleId), string.Format(AzureExportOverlayFileName, vehicle.VehiclePrimaryImage.VehicleAttachmentId, Path.GetExtension(vehicle.VehiclePrimaryImage.FileName)), vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment, DocumentCategory.ImageStorageCategory_10020, CurrentBRGlobalVariables.AzureTableFolderExportOverlays);
                                        image0Url = documentOverlay.Url;
                                    }
                                }
                                else
                                {
                                    // A cached overlay from an earlier run is served through a
                                    // shared access signature URL for that blob name, with no new
                                    // upload.
                                    image0Url = CurrentBRDealerzone.CreateStorageAccountPublicBlobSharedAccessSignature(((CloudBlockBlob)blobItem).Name, -1).ToString();
                                }
                            }
                            else
                            {
                                // No overlay is configured for this vehicle, so the primary
                                // image's own URL is used.
                                image0Url = vehicle.VehiclePrimaryImage.FullAttachment.AttachmentUrl;
                            }
                        }
                        else
                        {
                            image0Url = vehicle.VehiclePrimaryImage.FullAttachment.AttachmentUrl;
                        }
                    }
                    else
                    {
                        // A non-empty PosterId forces regeneration even when a cached blob exists.
                        // Otherwise regeneration happens only when no cached blob was found.
                        var isAccountImage = vehicle.VehiclePrimaryImage.PosterId != Guid.Empty;
                        if (blobItem == null || isAccountImage)
                        {
                            var byteOverlay = vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment;
                            if (!exportSpec.ExportFlagsIgnoreOverlays && vehicle.Overlay1Id != Guid.Empty)
                            {
                                var dynamicAttachment = CurrentBRVehicle.ApplyImageOverlay(vehicle, AttachmentType.ImageMax, vehicle.VehiclePrimaryImage.FullAttachment.ApplicableAttachment, vehicle.VehiclePrimaryImage.PosterId);
                                // Only a non-null, non-empty overlay replaces the raw bytes.
                                if (dynamicAttachment != null && dynamicAttachment.Length > 0)
                                {
                                    byteOverlay = dynamicAttachment;
                                }
                            }

                            // With no bytes at all, nothing is uploaded and image0Url stays empty.
                            if (byteOverlay.Length > 0)
                            {
                                var document = CurrentBRAzure.UploadDocumentPublic(string.Format(AzureExportOverlayServefileDirectoryPath, overlayImagesDirectory, vehicle.VehicleId), string.Format(AzureExportOverlayFileName, vehicle.VehiclePrimaryImage.VehicleAttachmentId, Path.GetExtension(vehicle.VehiclePrimaryImage.FileName)), byteOverlay, DocumentCategory.ImageStorageCategory_10020, CurrentBRGlobalVariables.AzureTableFolderExportOverlays);
                                image0Url = document.Url;
                            }
                        }
                        else
                        {
                            image0Url = CurrentBRDealerzone.CreateStorageAccountPublicBlobSharedAccessSignature(((CloudBlockBlob)blobItem).Name, -1).ToString();
                        }
                    }
                }
            }

            // All paths may leave this empty, and the image_link cell is then blank. RunService
            // records it for cleanup only when it contains the overlay directory name.
            outputItem.image_link = image0Url;
            outputItem.transmission = MapTransmission(vehicle);
            outputItem.fuel_type = MapFuelType(vehicle);
            outputItem.body_style = MapBodyStyle(vehicle);
            outputItem.drive_train = MapDriveSystem(vehicle);
            outputItem.vin = vehicle.VIN;

            var priceDoubleAmount = 0m;
            var retailPriceExTax = 0m;
            {
                // The retail price is converted toward TaxStatusEnum.Incl. Only the first output,
                // priceDoubleAmount, is written to the price column.
                CurrentBREnvironment.CalculateCurrencyTax(vehicle.RetailPriceTaxStatusEnum, vehicle.RetailPriceAmount, vehicle.RetailPriceTaxAmount, TaxStatusEnum.Incl, out priceDoubleAmount, out retailPriceExTax);
            }

            outputItem.price = MapPrice(priceDoubleAmount);

            // Vehicles without a company get an empty address cell instead of the JSON-like text.
            if (vehicle.Company != null)
            {
                outputItem.address = CreateAddress(vehicle.Company);
            }
            else
            {
                outputItem.address = string.Empty;
            }

            outputItem.color = vehicle.ExtColor1 != null ? vehicle.ExtColor1.Name : string.Empty;

            var sellingPriceExTax = string.Empty;
            var sellingPrice = false;
            // A sale price is written only when Other1PriceAmount is non-zero and differs from the
            // retail amount. Retail 20000 with Other1 18500 gives a sale price and sets
            // sellingPrice. Other1 of 0 or 20000 gives an empty cell.
            if (vehicle.Other1PriceAmount != 0 && vehicle.Other1PriceAmount != vehicle.RetailPriceAmount)
            {
                var salePriceDoubleAmount = 0m;
                var retailSalePriceExTax = 0m;
                CurrentBREnvironment.CalculateCurrencyTax(vehicle.Other1PriceTaxStatusEnum, vehicle.Other1PriceAmount, vehicle.Other1PriceTaxAmount, TaxStatusEnum.Incl, out salePriceDoubleAmount, out retailSalePriceExTax);

                sellingPriceExTax = MapPrice(salePriceDoubleAmount);
                outputItem.sale_price_effective_date = string.Empty;

                sellingPrice = true;
            }
            outputItem.sale_price = sellingPriceExTax;
            outputItem.availability = "in stock";
            outputItem.automotive_availability = CurrentBRExportFeedFormat.AutomotiveAvailabilityDisplayName;

            // Only the brand-new purchase flag decides the condition. Every other vehicle is
            // written as used.
            outputItem.condition = vehicle.PurchaseFlagsIsBrandNew ? "new" : "used";

            outputItem.automotive_condition = string.Empty;
            // With no company, region is null and becomes an empty cell, and latitude and
            // longitude fall back to 0.
            outputItem.region = vehicle.Company?.PhysicalCityCaption;
            outputItem.latitude = vehicle.Company?.PhysicalLat ?? 0m;
            outputItem.longitude = vehicle.Company?.PhysicalLong ?? 0m;
            outputItem.google_product_category = MapState(vehicle.VehicleClass);
            // String concatenation treats null as empty. A vehicle with no company therefore gets
            // just three spaces, and otherwise each of the three parts is followed by one space.
            outputItem.custom_label_0 = vehicle.Company?.LegalReference + CurrentBRGlobalVariables.CharSpace + vehicle.Company?.PhysicalSuburb + CurrentBRGlobalVariables.CharSpace + vehicle.Company?.PhysicalCityCaption + CurrentBRGlobalVariables.CharSpace;

            // These internal captions are compared with enum names below, so only exact,
            // case-sensitive matches add the electric, hybrid or automatic markers.
            var fuelType = CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicle.FuelType1Id, LookupInternalCollection.VehicleFuelType);
            var engineType = CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicle.EngineType1Id, LookupInternalCollection.VehicleEngineType);
            var transmissionType = CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicle.TransmissionId, LookupInternalCollection.VehicleTransmissionType);

            // The composed title starts as year, make and model, each followed by a space. Year
            // 2019, make X and model Y give "2019 X Y ", and the markers and body style are
            // appended after that.
            var titleHash = string.Format("{0} ", vehicle.ManuYear) + vehicle.ManuCaption + CurrentBRGlobalVariables.CharSpace + vehicle.ModelCaption + CurrentBRGlobalVariables.CharSpace;

            if (fuelType == VehicleFuelType.Electric.ToString())
            {
                titleHash += CurrentBRGlobalVariables.CharElectric;
            }

            if (engineType == VehicleEngineType.Hybrid.ToString())
            {
                titleHash += CurrentBRGlobalVariables.CharHybrid;
            }

            // Uses the cutoff from RunService, four days before the run time. A vehicle created
            // exactly at the cutoff still counts.
            if (vehicle.CreatedDate >= yesterday)
            {
                titleHash += CurrentBRGlobalVariables.CharNewArrival;
            }

            // MapBodyStyle runs a second time here, so the body style appears both in its own
            // column and in the title.
            titleHash += MapBodyStyle(vehicle) + CurrentBRGlobalVariables.CharSpace;

            if (transmissionType == VehicleTransmissionType.Automatic.ToString())
            {
                titleHash += CurrentBRGlobalVariables.CharAutomatic;
            }

            // The multi-purpose marker and price band are appended directly, with no separator
            // between them or before them.
            titleHash += MapMultiPurposeVehicle(vehicle) + MapPriceMarker(vehicle);
            outputItem.title = titleHash;

            // Only non-blank captions are kept. Odometer "A", blank engine size, transmission "C"
            // and fuel "D" give "A|C|D", with no empty slots.
            var vehicleAttributes = new List<string>();
            if (!string.IsNullOrWhiteSpace(vehicle.OdometerCaption))
            {
                vehicleAttributes.Add(vehicle.OdometerCaption);
            }

            if (!string.IsNullOrWhiteSpace(vehicle.EngineSizeCaption))
            {
                vehicleAttributes.Add(vehicle.EngineSizeCaption);
            }

            if (!string.IsNullOrWhiteSpace(vehicle.TransmissionCaption))
            {
                vehicleAttributes.Add(vehicle.TransmissionCaption);
            }

            if (!string.IsNullOrWhiteSpace(vehicle.FuelTypeCaption))
            {
                vehicleAttributes.Add(vehicle.FuelTypeCaption);
            }

            outputItem.custom_label_2 = string.Join(CurrentBRGlobalVariables.CharVerticalBar.ToString(), vehicleAttributes);

            var hasVehiclePriceDropped = false;
            // Prices are loaded only when the vehicle has none yet, so a list that is already
            // filled is not fetched again.
            if (vehicle.VehiclePrices == null || vehicle.VehiclePrices.Count == 0)
            {
                vehicle.VehiclePrices = CurrentBRVehicle.SelectVehiclePrices(vehicle);
            }

            // Check flag
            if (vehicle.HasVehiclePriceBeenDiscounted && (vehicle.VehiclePriceHisPrevious.EffectiveRetailPriceAmount - vehicle.VehiclePriceHisCurrent.EffectiveRetailPriceAmount) > 300)
            {
                // TimeSpan.Days counts whole days only, so 14 days and 23 hours since the discount
                // still passes the 14-day check.
                if (exportSpecStartDate.Subtract(vehicle.VehiclePriceDiscountedDate).Days <= 14)
                {
                    hasVehiclePriceDropped = true;
                }
            }

            var outputCustomSearchLabel = new List<string>();
            if (sellingPrice)
            {
                outputCustomSearchLabel.Add(CurrentBRExportFeedFormat.CheapestDisplayName);
            }

            if (hasVehiclePriceDropped)
            {
                outputCustomSearchLabel.Add(CurrentBRExportFeedFormat.PriceDroppedDisplayName);
            }

            // An offer ending after the run's start time adds the urgency label.
            if (vehicle.OfferEndDate > exportSpecStartDate)
            {
                outputCustomSearchLabel.Add(CurrentBRExportFeedFormat.UrgencyDisplayName);
            }

            // Labels are joined by single spaces, with one trailing space when there is at least
            // one. Cheapest and urgency give "C U " using their display names, and no labels give
            // an empty cell.
            outputItem.custom_label_3 = outputCustomSearchLabel.Count > 0 ? string.Join(CurrentBRGlobalVariables.CharSpace.ToString(), outputCustomSearchLabel) + CurrentBRGlobalVariables.CharSpace : string.Empty;
            // The same difference used in the price-drop test, formatted as currency. Empty when
            // there was no qualifying drop.
            outputItem.custom_label_4 = hasVehiclePriceDropped ? (vehicle.VehiclePriceHisPrevious.EffectiveRetailPriceAmount - vehicle.VehiclePriceHisCurrent.EffectiveRetailPriceAmount).ToString(CurrentBRGlobalVariables.CurrencyFormatStringEx) : string.Empty;
            return outputItem;
        }

        /// <summary>
        /// Seven or more seats gives "MPV". Anything fewer gives an empty string, so nothing is
        /// appended to the title.
        /// </summary>
        private string MapMultiPurposeVehicle(DOVehicle vehicle)
        {
            var MVC = string.Empty;
            if (vehicle.SeatNo >= 7)
            {
                MVC = "MPV";
            }
            return MVC;
        }

        /// <summary>
        /// Inclusive bands on the effective retail price. Amounts in the gaps, such as 5500, 11000
        /// or 25000, get an empty marker.
        /// </summary>
        private string MapPriceMarker(DOVehicle vehicle)
        {
            var priceMarker = string.Empty;
            if (vehicle.EffectiveRetailPriceAmount <= 5000)
            {
                priceMarker = "under_5000";
            }
            else if (vehicle.EffectiveRetailPriceAmount >= 6000 && vehicle.EffectiveRetailPriceAmount <= 10000)
            {
                priceMarker = "between_6000_and_10000";
            }
            else if (vehicle.EffectiveRetailPriceAmount >= 12000 && vehicle.EffectiveRetailPriceAmount <= 15000)
            {
                priceMarker = "between_12000_and_15000";
            }
            else if (vehicle.EffectiveRetailPriceAmount >= 16000 && vehicle.EffectiveRetailPriceAmount <= 20000)
            {
                priceMarker = "between_16000_and_20000";
            }

            return priceMarker;
        }

        /// <summary>
        /// Blank input returns EmptyText. Text of up to 5000 characters passes unchanged. Longer
        /// text keeps the first 4997 characters and appends Ellipsisx3.
        /// </summary>
        private string MapValueLength(string value)
        {
            var valueLength = CurrentBRGlobalVariables.EmptyText;
            if (!string.IsNullOrWhiteSpace(value))
            {
                if (value.Length > 5000)
                {
                    valueLength = value.Substring(0, 4997) + CurrentBRGlobalVariables.Ellipsisx3;
                }
                else
                {
                    valueLength = value;
                }
            }
            return valueLength;
        }

        /// <summary>
        /// Line breaks are replaced before the length check, so the inserted HTML breaks count
        /// toward the 5000-character limit. Only Environment.NewLine sequences are replaced.
        /// </summary>
        private string MapValueHtmlNewLineLength(string value)
        {
            var valueLength = CurrentBRGlobalVariables.EmptyText;
            if (!string.IsNullOrWhiteSpace(value))
            {
                value = value.Replace(Environment.NewLine, CurrentBRGlobalVariables.HtmlNewLine);

                if (value.Length > 5000)
                {
                    valueLength = value.Substring(0, 4997) + CurrentBRGlobalVariables.Ellipsisx3;
                }
                else
                {
                    valueLength = value;
                }
            }
            return valueLength;
        }

        /// <summary>
        /// Formats with the shared currency format string. Both price and sale_price go through
        /// here.
        /// </summary>
        private string MapPrice(decimal amount)
        {
            return amount.ToString(CurrentBRGlobalVariables.CurrencyFormatString);
        }

        /// <summary>
        /// Doubled braces are literal braces under string.Format, so the output is a JSON-like
        /// object. Commas in the address and city are replaced with EmptySpace. The province and
        /// city slots both receive PhysicalCityCaption, zipCode is empty, and country is
        /// CountryCodeAU. The text still contains commas and quotes, so Escape wraps it and doubles
        /// its quotes when it becomes a cell.
        /// </summary>
        private string CreateAddress(DOContactBase company)
        {
            var format = "{{\"addr1\":\"{0}\", \"province\":\"{1}\", \"city\":\"{2}\", \"zipCode\":\"{3}\", \"country\":\"{4}\"}}";
            return string.Format(format, company.PhysicalAddress1.Replace(CurrentBRGlobalVariables.CharComma.ToString(), CurrentBRGlobalVariables.EmptySpace), company.PhysicalCityCaption.Replace(CurrentBRGlobalVariables.CharComma.ToString(), CurrentBRGlobalVariables.EmptySpace), company.PhysicalCityCaption.Replace(CurrentBRGlobalVariables.CharComma.ToString(), CurrentBRGlobalVariables.EmptySpace), string.Empty, CurrentBRGlobalVariables.CountryCodeAU);
        }

        /// <summary>
        /// Blank captions become Unspecified. Manual matches either the enum name or the localized
        /// manual text, ignoring case. Automatic matches only the enum name. Any other caption maps
        /// to Dash.
        /// </summary>
        private string MapTransmission(DOVehicle vehicle)
        {
            var transmissionType = CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicle.TransmissionId, LookupInternalCollection.VehicleTransmissionType);

            var mapedType = CurrentBRGlobalVariables.Dash;
            if (string.IsNullOrWhiteSpace(transmissionType))
            {
                mapedType = CurrentBRGlobalVariables.Unspecified;
            }
            else if (transmissionType.Equals(VehicleTransmissionType.Manual.ToString(), StringComparison.InvariantCultureIgnoreCase) || transmissionType.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.TransmissionType, ResourceStringKey.Txt_Manual), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = VehicleTransmissionType.Manual.ToString();
            }
            else if (transmissionType.Equals(VehicleTransmissionType.Automatic.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = VehicleTransmissionType.Automatic.ToString();
            }
            else
            {
                mapedType = CurrentBRGlobalVariables.Dash;
            }

            return mapedType;
        }

        /// <summary>
        /// Uses the external caption, unlike the internal captions used for transmission and body
        /// style. RWD is kept, FWD becomes FrontWheelDrive, and Dash stays Dash. The localized 4X4
        /// text maps to itself, and FourWheelDrive maps to the localized four-wheel-drive text.
        /// Blank gives Unspecified and anything else gives Dash.
        /// </summary>
        private string MapDriveSystem(DOVehicle vehicle)
        {
            var driveSystem = CurrentBREnvironment.SelectLookupExternalCaption(vehicle.DriveSystemId);

            var mappedValue = CurrentBRGlobalVariables.Dash;
            if (string.IsNullOrWhiteSpace(driveSystem))
            {
                mappedValue = CurrentBRGlobalVariables.Unspecified;
            }
            else if (driveSystem.Equals(CurrentBRGlobalVariables.RWD, StringComparison.InvariantCultureIgnoreCase))
            {
                mappedValue = CurrentBRGlobalVariables.RWD;
            }
            else if (driveSystem.Equals(CurrentBRGlobalVariables.FWD, StringComparison.InvariantCultureIgnoreCase))
            {
                mappedValue = CurrentBRGlobalVariables.FrontWheelDrive;
            }
            else if (driveSystem.Equals(CurrentBRGlobalVariables.Dash, StringComparison.InvariantCultureIgnoreCase))
            {
                mappedValue = CurrentBRGlobalVariables.Dash;
            }
            else if (driveSystem.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.DriveSystem, ResourceStringKey.Txt_N_4X4), StringComparison.InvariantCultureIgnoreCase))
            {
                mappedValue = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.DriveSystem, ResourceStringKey.Txt_N_4X4);
            }
            else if (driveSystem.Equals(CurrentBRGlobalVariables.FourWheelDrive, StringComparison.InvariantCultureIgnoreCase))
            {
                mappedValue = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.DriveSystem, ResourceStringKey.Txt_Four_Wheel_Drive);
            }
            else
            {
                mappedValue = CurrentBRGlobalVariables.Dash;
            }

            return mappedValue;
        }

        /// <summary>
        /// The checks run in order and the first match wins. The Gas and Hydro checks use
        /// case-sensitive substring matching, so "LPG Gas" matches Gas but "lpg gas" does not.
        /// Hydrogen captions map to the Txt_Hybrid resource. A caption matching none of them gets
        /// VehicleEngineType.Diesel's name.
        /// </summary>
        private string MapFuelType(DOVehicle vehicle)
        {
            var fuelType = CurrentBREnvironment.SelectLookupExternalCaption(vehicle.FuelType1Id);

            var mappedValue = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Diesel);
            if (fuelType.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.Global, ResourceClassKey.Global, ResourceStringKey.Txt_500010), StringComparison.InvariantCultureIgnoreCase))
            {
                mappedValue = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Petrol);
            }
            else if (fuelType.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Electric), StringComparison.InvariantCultureIgnoreCase))
            {
                mappedValue = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Electric);
            }
            else if (fuelType.Contains(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Gas)))
            {
                mappedValue = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Gas);
            }
            else if (fuelType.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Hydrogen), StringComparison.InvariantCultureIgnoreCase) || fuelType.Contains(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Hydro)))
            {
                mappedValue = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.FuelType, ResourceStringKey.Txt_Hybrid);
            }
            else
            {
                mappedValue = VehicleEngineType.Diesel.ToString();
            }

            return mappedValue;
        }

        /// <summary>
        /// Hatchback is a case-sensitive substring match, and every later check is a
        /// case-insensitive exact match. The 4WD ute caption maps to the Ute text, and Utility maps
        /// to the utility-truck text. Anything unmatched gets the display name of
        /// VehicleBodyStyleType.Other.
        /// </summary>
        private string MapBodyStyle(DOVehicle vehicle)
        {
            var bodyStyle = CurrentBREnvironment.SelectLookupExternalInternalCaption(vehicle.BodyStyleId, LookupInternalCollection.VehicleBodyStyle);

            var mapedType = VehicleBodyStyleType.Other.ToString();
            if (bodyStyle.Contains(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Hatchback)))
            {
                mapedType = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Hatchback);
            }
            else if (bodyStyle.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_LCV), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_LCV);
            }
            else if (bodyStyle.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Coupe), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Coupe);
            }
            else if (bodyStyle.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Roadster), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Roadster);
            }
            else if (bodyStyle.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_4WD_Ute), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Ute);
            }
            else if (bodyStyle.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Utility), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Utility_Truck);
            }
            else if (bodyStyle.Equals(GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Panel_Van), StringComparison.InvariantCultureIgnoreCase))
            {
                mapedType = GarageLocalizeManager.Load(CurrentGarageContext.LanguageSettings, ResourceGroupKey.ExportField, ResourceClassKey.BodyStyleType, ResourceStringKey.Txt_Panel_Van);
            }
            else
            {
                mapedType = VehicleLookupAttribute.VehicleBodyStyleTypeEnumToDisplayName(VehicleBodyStyleType.Other);
            }

            return mapedType;
        }
    }
}
