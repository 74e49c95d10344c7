using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GarveRo.Core.Common.DTO;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.Queue;
using Newtonsoft.Json;
using Welvorio.Package.Core.BusinessRules.Server;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRAzure : BRBase
    {
        public BRAzure(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRAzure(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }

        /// <summary>
        /// storageToken is the address, with its access signature, of the blob container that the
        /// document members use; without it the dealership's own container token is fetched on
        /// first use.
        /// </summary>
        public BRAzure(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, string storageToken)
            : this(userSession, connectionAdapter)
        {
            _storageToken = storageToken;
        }

        private string _storageToken;
        private CloudBlobContainer _container;
        private CloudBlobContainer _containerPublic;

        private BRDealerzone NewBRDealerzone()
        {
            return new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
        }

        private CloudBlobContainer Container
        {
            get
            {
                if (_container == null)
                {
                    if (string.IsNullOrEmpty(_storageToken)) _storageToken = NewBRDealerzone().GetStorageContainerToken();
                    _container = new CloudBlobContainer(new Uri(_storageToken));
                }
                return _container;
            }
        }

        private CloudBlobContainer ContainerPublic
        {
            get
            {
                if (_containerPublic == null) _containerPublic = new CloudBlobContainer(new Uri(NewBRDealerzone().GetStorageContainerTokenPublic()));
                return _containerPublic;
            }
        }

        #region Queue

        /// <summary>
        /// The payload travels as JSON in ItemData; the item belongs to the session's company.
        /// </summary>
        public DTOGeneralQueueItem CreateQueueItem(GeneralQueueItemType itemType, Guid requestedById, object queueItemData)
        {
            return new DTOGeneralQueueItem(itemType, CurrentUserSession.OwnerCompanyId, requestedById, JsonConvert.SerializeObject(queueItemData));
        }

        public void QueueGeneralItem(DTOGeneralQueueItem queueItem, QueuePriorityType queueName, bool isPoison, TimeSpan? expires)
        {
            QueueGeneralItemAsync(queueItem, queueName, isPoison, expires).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Each priority has its own queue, and poison items go to its "-poison" twin. The message
        /// is the item as JSON, kept for expires (the queue's default when null).
        /// </summary>
        public async Task QueueGeneralItemAsync(DTOGeneralQueueItem queueItem, QueuePriorityType queueName, bool isPoison, TimeSpan? expires)
        {
            var queue = CloudStorageAccount.Parse(ServerSettings.GetQueueConnectionString()).CreateCloudQueueClient()
                .GetQueueReference("general-" + queueName.ToString().ToLowerInvariant() + (isPoison ? "-poison" : string.Empty));
            await queue.CreateIfNotExistsAsync();
            await queue.AddMessageAsync(new CloudQueueMessage(JsonConvert.SerializeObject(queueItem)), expires, null, null, null);
        }

        #endregion

        #region Documents

        /// <summary>
        /// Each object keeps its documents in a directory named after its type and id.
        /// </summary>
        public string GetDirectoryReference(DOBase doBase)
        {
            return doBase.GetType().Name + "/" + doBase.Id.ToString();
        }

        /// <summary>
        /// Every document under the directory, with BlobFilePath relative to it; contents are not
        /// downloaded.
        /// </summary>
        public List<DOCloudDocument> ListDocuments(string directoryReference)
        {
            var result = new List<DOCloudDocument>();
            var prefix = directoryReference + "/";
            foreach (var blob in Container.ListBlobs(prefix, true, BlobListingDetails.Metadata).OfType<CloudBlockBlob>())
            {
                var doc = ToCloudDocument(blob, blob.Name.Substring(prefix.Length));
                doc.LengthCaption = GetFileLengthCaption(doc.Length);
                result.Add(doc);
            }
            return result;
        }

        /// <summary>
        /// Null when the document does not exist.
        /// </summary>
        public DOCloudDocument DownloadDocument(string directoryReference, string blobFilePath)
        {
            var blob = Container.GetBlockBlobReference(directoryReference + "/" + blobFilePath);
            if (!blob.Exists()) return null;
            blob.FetchAttributes();
            var doc = ToCloudDocument(blob, blobFilePath);
            doc.FileContent = new byte[blob.Properties.Length];
            blob.DownloadToByteArray(doc.FileContent, 0);
            return doc;
        }

        /// <summary>
        /// Overwrites a document of the same name; category, description and creator are kept as
        /// blob metadata.
        /// </summary>
        public DOCloudDocument UploadDocument(string directoryReference, string blobFilePath, byte[] fileBytes, DocumentCategory fileCategory, string fileDesc)
        {
            var blob = Container.GetBlockBlobReference(directoryReference + "/" + blobFilePath);
            SetMetadata(blob, fileCategory, fileDesc, null);
            blob.UploadFromByteArray(fileBytes, 0, fileBytes.Length);
            var doc = ToCloudDocument(blob, blobFilePath);
            doc.FileContent = fileBytes;
            return doc;
        }

        private static DOCloudDocument ToCloudDocument(CloudBlockBlob blob, string blobFilePath)
        {
            var doc = new DOCloudDocument(true);
            doc.BlobFilePath = blobFilePath;
            doc.Url = blob.Uri.ToString();
            doc.Length = blob.Properties.Length;
            doc.LastModified = blob.Properties.LastModified?.UtcDateTime ?? DateTime.MinValue;
            string value;
            int category;
            if (blob.Metadata.TryGetValue("FileCategory", out value) && int.TryParse(value, out category)) doc.FileCategory = (DocumentCategory)category;
            if (blob.Metadata.TryGetValue("FileDesc", out value)) doc.FileDesc = Uri.UnescapeDataString(value);
            if (blob.Metadata.TryGetValue("CreatedBy", out value)) doc.CreatedBy = value;
            return doc;
        }

        #endregion

        #region Public container

        /// <summary>
        /// Lists the public container under prefix; with useFlatBlobListing false, sub-folders come
        /// back as CloudBlobDirectory items.
        /// </summary>
        public List<IListBlobItem> ListCloudBlockBlobsPublic(string prefix, bool useFlatBlobListing = true)
        {
            return ContainerPublic.ListBlobs(string.IsNullOrEmpty(prefix) ? null : prefix, useFlatBlobListing).ToList();
        }

        /// <summary>
        /// Deletes the given blobs of the public container, except one changed after notModifiedAfter
        /// (written again since it was listed).
        /// </summary>
        public void DeleteCloudBlockBlobsPublic(IEnumerable<IListBlobItem> blobs, DateTime notModifiedAfter)
        {
            foreach (var blob in blobs.OfType<CloudBlockBlob>())
            {
                blob.FetchAttributes();
                if (blob.Properties.LastModified.HasValue && blob.Properties.LastModified.Value.LocalDateTime > notModifiedAfter) continue;
                blob.DeleteIfExists();
            }
        }

        #endregion
    }
}
