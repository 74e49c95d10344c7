/*
 * Builds per-vehicle export artwork and publishes it to cloud storage for an export spec.
 * GenerateDynamicBytesIfApplicable produces rendered bytes from a poster or an image overlay.
 * GenerateVehicleAttachmentUrl then uploads those bytes, or falls back to the attachment's stored
 * URL. Thumbnails and arbitrary documents are uploaded the same way. Every upload goes through
 * UploadVehicleGeneratedAttachments into the folder built by GenerateExportSpecUploadPath. Poster
 * rendering runs on the calling thread's WPF dispatcher.
 */
using System;
using System.Linq.Expressions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Text;
using Welvorio.Utilities.Common.PosterDesigner;
using TelvaRex.Api.Sdk;
using Photo360.Api.Sdk;
using DorsaFen.Api.Sdk;
using System.Windows.Threading;
using GarveRo.Core.BusinessRules;
using Image = System.Drawing.Image;
using System.Windows;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRVehicle : BRBase
    {
        // Export uploads go to "<prefix><export spec id>/<vehicle id>"; a photo's blob is named
        // "<attachment id><image extension>" and a thumbnail's "<attachment id>-<thumbnail name><image extension>".
        private const string ExportSpecUploadPath = "{0}{1}/{2}";
        private const string BlobFilename = "{0}{1}";
        private const string BlobThumbnailFilename = "{0}-{1}{2}";

        /// <summary>
        /// Renders a poster layout, held as a XAML string in the lookup's Comment, into a bitmap
        /// with the vehicle's values substituted for its wildcards; returns null if rendering
        /// yields nothing.
        /// </summary>
        private byte[] ApplyVehiclePoster(DOVehicle vehicle, DOLookupExternal doPoster, ImageSizeType imageSizeType, int imageQuality, bool shutdown)
        {
            byte[] doPosterImageAsByteArray = null;
            // CurrentDispatcher is the dispatcher of the calling thread, so Invoke runs the
            // drawing work synchronously on that same thread.
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            try
            {
                dispatcher.Invoke(() =>
                {
                    var drawingCanvas = doPoster.Comment.CreateControlFromXamlString<DrawingCanvas>();
                    try
                    {
                        drawingCanvas.IsWindowUIMode = false;
                        drawingCanvas.DeserializeImages();
                        // The handler is attached before ReplaceWildcards so each wildcard text
                        // block raised during substitution is filled through WildcardValue.
                        drawingCanvas.ReplaceWildcardValue += WildcardValue;
                        drawingCanvas.ReplaceWildcards(vehicle);
                        doPosterImageAsByteArray = drawingCanvas.CreateBitmap(imageSizeType, imageQuality);
                    }
                    finally
                    {
                        if(drawingCanvas != null)
                        {
                            // Detaching in finally keeps the canvas from holding a reference to
                            // this instance even when rendering throws.
                            drawingCanvas.ReplaceWildcardValue -= WildcardValue;
                            drawingCanvas.UnloadUC();
                            drawingCanvas = null;
                        }
                    }
                });
            }
            finally
            {
                // Shutdown happens in the outer finally, so the thread's dispatcher is ended
                // whether or not rendering succeeded; callers pass true only when they own that
                // thread.
                if(shutdown)
                {
                    dispatcher.InvokeShutdown();
                }
            }

            return doPosterImageAsByteArray;
        }

        /// <summary>
        /// Resolves one wildcard using the VehicleStatus export field and writes the text into the
        /// raising control.
        /// </summary>
        private void WildcardValue(object vehicleControl, PosterVehicleEventArgs e)
        {
            var result = this.BRInterface.ReplaceWildCards(null, e.Vehicle as DOVehicle, e.WildcardValue, ExportVehicleField.VehicleStatus);
            var textBlock = vehicleControl as System.Windows.Controls.TextBlock;
            textBlock.Text = result;
        }

        public string GenerateExportSpecUploadPath(DOExportSpec exportSpec, DOVehicle vehicle)
        {
            // For example, prefix "exports/", spec id S and vehicle id V give "exports/S/V".
            return string.Format(ExportSpecUploadPath, ExportSpecUploadPathPrefix, exportSpec.ExportSpecId, vehicle.VehicleId);
        }

        public byte[] GenerateDynamicBytesIfApplicable(DOVehicle vehicle, DOVehicleAttachmentMeta vehicleAttachmentMeta, bool ignorePosters, bool ignoreOverlays)
        {
            // With ignorePosters set and a poster assigned, the method returns null at once and
            // does not fall back to overlays. Without a poster, the flag has no effect.
            if(!ignorePosters || vehicleAttachmentMeta.PosterId == Guid.Empty)
            { 
                if (vehicle == null)
                {
                    // A null vehicle is loaded from the meta's VehicleId; if none is found, the
                    // result is null.
                    vehicle = SelectVehicle(vehicleAttachmentMeta.VehicleId, false);
                }

                if (vehicle != null)
                {
                    byte[] dynamicAttachmentBytes = null;

                    var vehicleAttachment = this.DAVehicle.SelectWhereSingleObject<DOVehicleAttachment>(DOVehicleAttachment.FilterIdIn, vehicleAttachmentMeta.VehicleAttachmentId);

                    if (vehicleAttachment != null)
                    {
                        // A poster takes precedence, and overlays are only considered when no
                        // poster is set.
                        if(vehicleAttachmentMeta.PosterId != Guid.Empty)
                        {
                            dynamicAttachmentBytes = ApplyVehiclePoster(vehicle, vehicleAttachmentMeta.PosterId);
                        }
                        else if (!string.IsNullOrWhiteSpace(vehicleAttachment?.AttachmentUrl) && !ignoreOverlays)
                        {
                            // ImageType1 attachments use Overlay1Id, and every other attachment
                            // type uses Overlay2Id.
                            var overlayDocumentId = vehicleAttachmentMeta.AttachmentType == AttachmentType.ImageType1 ? vehicle.Overlay1Id : vehicle.Overlay2Id;

                            if (overlayDocumentId != Guid.Empty)
                            {
                                var attachmentBytes = this.BRAzure.DownloadVehicleAttachment(vehicleAttachment);
                                dynamicAttachmentBytes = ApplyImageOverlay(vehicle, vehicleAttachmentMeta.AttachmentType, attachmentBytes, vehicleAttachmentMeta.PosterId);
                            }
                        }

                        // Empty output is treated like no output, so callers only ever see null or
                        // a non-empty array.
                        if(dynamicAttachmentBytes != null && dynamicAttachmentBytes.Length > 0)
                        {
                            return dynamicAttachmentBytes;
                        }
                    }
                }
            }
            
            return null;
        }

        /// <summary>
        /// Uploaded generated bytes take precedence over the stored URL. With no bytes and a blank
        /// AttachmentUrl, or an unknown attachment id, the result is null.
        /// </summary>
        public string GenerateVehicleAttachmentUrl(DOVehicle vehicle, DOVehicleAttachmentMeta vehicleAttachmentMeta, byte[] outputAttachmentBytes, DOExportSpec exportSpec)
        {
            DOVehicleAttachment vehicleAttachment = this.DAVehicle.SelectWhereSingleObject<DOVehicleAttachment>(DOVehicleAttachment.FilterIdIn, vehicleAttachmentMeta.VehicleAttachmentId);

            DOConfigImage configImage = this.BREnvironment.SelectConfigImage();

            if (vehicleAttachment != null)
            {
                if (outputAttachmentBytes != null && outputAttachmentBytes.Length > 0)
                {
                    // The blob is named by attachment id plus the configured default image
                    // extension, for example "<id>.jpg" under the spec/vehicle folder.
                    var doDocument = UploadVehicleGeneratedAttachments(GenerateExportSpecUploadPath(exportSpec, vehicle), string.Format(BlobFilename, vehicleAttachment.VehicleAttachmentId, configImage.DefImageExt), outputAttachmentBytes);

                    return doDocument.Url;
                }

                if(!string.IsNullOrWhiteSpace(vehicleAttachment.AttachmentUrl))
                {
                    return vehicleAttachment.AttachmentUrl;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns an empty string, not null, when there is nothing to upload, which differs from
        /// the sibling methods.
        /// </summary>
        public string GenerateVehicleThumbnailUrl(DOVehicle vehicle, Guid vehicleAttachmentId, byte[] imageBytes, string thumbnailName, DOExportSpec exportSpec)
        {
            if (imageBytes?.Length > 0 && !string.IsNullOrWhiteSpace(thumbnailName) && imageBytes?.Length > 0)
            {
                var configImage = this.BREnvironment.SelectConfigImage();
                // The thumbnail name is inserted between id and extension, so "small" gives
                // "<id>-small<ext>" beside the full image.
                var doDocument = UploadVehicleGeneratedAttachments(GenerateExportSpecUploadPath(exportSpec, vehicle), string.Format(BlobThumbnailFilename, vehicleAttachmentId, thumbnailName, configImage.DefImageExt), imageBytes);
                return doDocument.Url;
            }

            return string.Empty;
        }

        /// <summary>
        /// fileName is used as the blob name unchanged, so it must carry its own extension.
        /// </summary>
        public string GenerateVehicleDocumentUrl(DOVehicle vehicle, string fileName, byte[] outputAttachmentBytes, DOExportSpec exportSpec)
        {
            if (outputAttachmentBytes != null && outputAttachmentBytes.Length > 0)
            {
                var doDocument = UploadVehicleGeneratedAttachments(GenerateExportSpecUploadPath(exportSpec, vehicle), fileName, outputAttachmentBytes);

                return doDocument.Url;
            }

            return null;
        }

        public DOCloudDocument UploadVehicleGeneratedAttachments(string directoryName, string blobFileName, byte[] sourceFileBytes)
        {
            // All generated uploads share these fixed arguments; the returned document's Url is
            // what the Generate methods return.
            return this.BRAzure.UploadDocumentPublic(directoryName, blobFileName, sourceFileBytes, DocumentCategory.None, string.Empty, true);
        }
    }
}
