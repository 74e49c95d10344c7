/*
 * Exposes document storage, queueing and image-reading operations to callers holding a user
 * session by forwarding each call unchanged to a BRAzure rules object. That rules object is built
 * lazily from the facade's CurrentUserSession on first use. Every later call on the same facade
 * instance then shares it, so all operations run under the session the facade was constructed
 * with. No method here adds logic of its own: return values, exceptions and async completion all
 * come straight from BRAzure.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Microsoft.WindowsAzure.Storage;
using System;

namespace Welvorio.Package.Core.BusinessFacade
{
    public class BFAzure : BFBase
    {
        /// <summary>
        /// Cached rules object; stays null until the BRAzure property is first read, so code in
        /// this class should go through the property rather than the field.
        /// </summary>
        private BRAzure _brAzure;
        public BFAzure(UserSessionContextBase userSession) : base(userSession)
        {
        }


        /// <summary>
        /// Lazy accessor used by every public method. The null check makes the first call create a
        /// BRAzure with the current session, and later calls reuse it, so any state BRAzure keeps
        /// lives as long as this facade.
        /// </summary>
        private BRAzure BRAzure
        {
            get
            {
                if (_brAzure == null)
                {
                    _brAzure = new BRAzure(this.CurrentUserSession);
                }
                return _brAzure;
            }
        }

        // Documents
        public string GetFileLengthCaption(long fileLength)
        {
            // The caption is built by BRAzure from the raw byte count; nothing is rounded or
            // formatted here.
            return this.BRAzure.GetFileLengthCaption(fileLength);
        }
        /// <summary>
        /// Maps a domain object to a directory reference string, the kind of value the string-based
        /// overloads below take as directoryReference.
        /// </summary>
        public string GetDirectoryReference(DOBase doBase)
        {
            return this.BRAzure.GetDirectoryReference(doBase);
        }
        /// <summary>
        /// Both limits are requested for a specific DOBase, and BRAzure's value is returned
        /// unchanged.
        /// </summary>
        public long GetMaxFileSize(DOBase doBase)
        {
            return this.BRAzure.GetMaxFileSize(doBase);
        }
        public int GetMaxFileCount(DOBase doBase)
        {
            return this.BRAzure.GetMaxFileCount(doBase);
        }
        public bool IsDangerousFileExtension(string filePath)
        {
            return this.BRAzure.IsDangerousFileExtension(filePath);
        }
        /// <summary>
        /// Overloads take either a DOBase or a directory reference string; which lookup applies is
        /// decided by BRAzure.
        /// </summary>
        public List<DOCloudDocument> ListDocuments(DOBase doBase)
        {
            return this.BRAzure.ListDocuments(doBase);
        }
        public List<DOCloudDocument> ListDocuments(string directoryReference)
        {
            return this.BRAzure.ListDocuments(directoryReference);
        }
        public bool DocumentExists(string directoryReference, string blobFilePath)
        {
            return this.BRAzure.DocumentExists(directoryReference, blobFilePath);
        }
        public void UploadDocument(DOBase doBase, string sourceFilePath, DocumentCategory fileCategory, string fileDesc)
        {
            this.BRAzure.UploadDocument(doBase, sourceFilePath, fileCategory, fileDesc);
        }
        /// <summary>
        /// Same as the overload above, but the file content is also supplied as bytes, with
        /// sourceFilePath passed alongside it.
        /// </summary>
        public void UploadDocument(DOBase doBase, string sourceFilePath, byte[] sourceFileBytes, DocumentCategory fileCategory, string fileDesc)
        {
            this.BRAzure.UploadDocument(doBase, sourceFilePath, sourceFileBytes, fileCategory, fileDesc);
        }
        public void EditDocument(string directoryReference, string blobFilePath, DocumentCategory fileCategory, string fileDesc, string createdBy)
        {
            this.BRAzure.EditDocument(directoryReference, blobFilePath, fileCategory, fileDesc, createdBy);
        }
        /// <summary>
        /// Starts an upload without blocking and returns the storage library's
        /// ICancellableAsyncResult. UploadDocumentEnd takes that handle together with the document
        /// to finish the operation, and asyncCallback is passed through for completion notice.
        /// </summary>
        public ICancellableAsyncResult UploadDocumentBegin(string directoryReference, string sourceFilePath, DocumentCategory fileCategory, string fileDesc, string createdBy, AsyncCallback asyncCallback)
        {
            return (this.BRAzure.UploadDocumentBegin(directoryReference, sourceFilePath, fileCategory, fileDesc, createdBy, asyncCallback));
        }
        public void UploadDocumentEnd(string directoryReference, DOCloudDocument doc, ICancellableAsyncResult cancellableAsyncResult)
        {
            this.BRAzure.UploadDocumentEnd(directoryReference, doc, cancellableAsyncResult);
        }
        public DOCloudDocument DownloadDocument(DOBase doBase, string blobFilePath)
        {
            return this.BRAzure.DownloadDocument(doBase, blobFilePath);
        }
        public DOCloudDocument DownloadDocument(string directoryReference, string blobFilePath)
        {
            return this.BRAzure.DownloadDocument(directoryReference, blobFilePath);
        }
        /// <summary>
        /// target is passed by ref, so if BRAzure replaces the array, the caller's variable refers
        /// to the new one when this returns.
        /// </summary>
        public ICancellableAsyncResult DownloadDocumentBegin(string directoryReference, string blobFilePath, ref byte[] target, AsyncCallback asyncCallback)
        {
            return (this.BRAzure.DownloadDocumentBegin(directoryReference, blobFilePath, ref target, asyncCallback));
        }
        public void DownloadDocumentEnd(string directoryReference, DOCloudDocument doc, ICancellableAsyncResult cancellableAsyncResult)
        {
            this.BRAzure.DownloadDocumentEnd(directoryReference, doc, cancellableAsyncResult);
        }
        public void DeleteDocument(string directoryReference, string blobFilePath)
        {
            this.BRAzure.DeleteDocument(directoryReference, blobFilePath);
        }
        /// <summary>
        /// Takes a full Uri instead of a directory reference and blob path.
        /// </summary>
        public void DeleteDocumentPublic(Uri uri)
        {
            this.BRAzure.DeleteDocumentPublic(uri);
        }

        // Queue
        public DTOGeneralQueueItem CreateQueueItem(GeneralQueueItemType itemType, Guid requestedById, object queueItemData)
        {
            // Builds a DTOGeneralQueueItem, the type both queueing methods below accept, from an
            // item type, the requester's id and an arbitrary payload object.
            return this.BRAzure.CreateQueueItem(itemType, requestedById, queueItemData);
        }

        /// <summary>
        /// Awaits the rules call so its exceptions surface through the returned Task;
        /// QueueGeneralItem below is the blocking counterpart with the same arguments.
        /// </summary>
        public async Task QueueGeneralItemAsync(DTOGeneralQueueItem queueItem, QueuePriorityType queueName, bool isPoison, TimeSpan? expires)
        {
            await BRAzure.QueueGeneralItemAsync(queueItem, queueName, isPoison, expires);
        }

        public void QueueGeneralItem(DTOGeneralQueueItem queueItem, QueuePriorityType queueName, bool isPoison, TimeSpan? expires)
        {
            this.BRAzure.QueueGeneralItem(queueItem, queueName, isPoison, expires);
        }

        /// <summary>
        /// Reads licence fields from raw image bytes into a DTIDriverLicence; DriverLicencePortrait
        /// below takes the same kind of input but returns an untyped object.
        /// </summary>
        public DTIDriverLicence DriverLicenceOcr(byte[] bytes)
        {
            return this.BRAzure.DriverLicenceOcr(bytes);
        }
        public object DriverLicencePortrait(byte[] bytes)
        {
            return this.BRAzure.DriverLicencePortrait(bytes);
        }
    }
}
