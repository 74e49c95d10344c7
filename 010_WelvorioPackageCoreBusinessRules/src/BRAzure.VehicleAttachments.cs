using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage.Blob;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRAzure
    {
        #region Vehicle attachments (public container)

        /// <summary>
        /// The bytes of the attachment's public blob, read with the public container's access signature
        /// (as its delete is: storage need not serve the container anonymously); null when it has no URL
        /// or the blob does not exist. The synchronous form waits on a pool thread's download: one that
        /// resumed on the calling form's thread would wait for that thread, which is waiting.
        /// </summary>
        public byte[] DownloadVehicleAttachment(DOVehicleAttachment vehicleAttachment)
        {
            return Task.Run(() => DownloadVehicleAttachmentAsync(vehicleAttachment)).GetAwaiter().GetResult();
        }

        public async Task<byte[]> DownloadVehicleAttachmentAsync(DOVehicleAttachment vehicleAttachment)
        {
            if (string.IsNullOrWhiteSpace(vehicleAttachment?.AttachmentUrl)) return null;
            var blob = new CloudBlockBlob(new Uri(vehicleAttachment.AttachmentUrl), ContainerPublic.ServiceClient.Credentials);
            if (!await blob.ExistsAsync()) return null;
            using (var stream = new MemoryStream())
            {
                await blob.DownloadToStreamAsync(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Uploads the attachment's bytes to the public container under its vehicle and its own id, so a
        /// thumbnail and its full image of the same file name do not overwrite each other.
        /// </summary>
        public DOCloudDocument UploadVehicleAttachment(DOVehicleAttachment vehicleAttachment, string fileName)
        {
            return UploadDocumentPublic(DOVehicleAttachment.BlobDirectoryBase + "/" + vehicleAttachment.VehicleId + "/" + vehicleAttachment.Id, fileName, vehicleAttachment.Attachment, DocumentCategory.VehicleImage, string.Empty, true);
        }

        /// <summary>
        /// Uploads to the public container, replacing a blob of the same name when overwrite is set
        /// (otherwise an existing one is kept and returned); the exports' feeds and overlays, which
        /// don't say, replace it.
        /// </summary>
        public DOCloudDocument UploadDocumentPublic(string directoryReference, string blobFilePath, byte[] fileBytes, DocumentCategory fileCategory, string fileDesc, bool overwrite = true)
        {
            var blob = ContainerPublic.GetBlockBlobReference(directoryReference + "/" + blobFilePath);
            if (overwrite || !blob.Exists())
            {
                SetMetadata(blob, fileCategory, fileDesc, null);
                blob.UploadFromByteArray(fileBytes, 0, fileBytes.Length);
            }
            else
            {
                blob.FetchAttributes();
            }
            return ToCloudDocument(blob, blobFilePath);
        }

        /// <summary>
        /// The file description of the export feeds uploaded to the public container.
        /// </summary>
        public string ContainerNameDocumentsPublicExport => "export";

        #endregion
    }
}
