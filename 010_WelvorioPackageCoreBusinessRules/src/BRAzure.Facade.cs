using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarveRo.Core.DataObjects;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Welvorio.Package.Core.BusinessRules.Helpers.ComputerVision;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRAzure that the business facade calls: document limits and captions, the
	/// documents of a data object, the Begin/End transfers, deletes and the driver licence scan.
	/// </summary>
	public partial class BRAzure
	{
		private const long MaxFileSize = 25L * 1024 * 1024;
		private const int MaxFileCount = 100;

		private static readonly string[] DangerousFileExtensions =
		{
			".bat", ".cmd", ".com", ".cpl", ".exe", ".hta", ".jar", ".js", ".jse", ".lnk", ".msi", ".msp",
			".pif", ".ps1", ".reg", ".scr", ".vb", ".vbe", ".vbs", ".ws", ".wsf", ".wsh", ".dll"
		};

		#region Documents

		/// <summary>
		/// The length in bytes, KB or MB, whichever reads best.
		/// </summary>
		public string GetFileLengthCaption(long fileLength)
		{
			if (fileLength < 1024)
			{
				return fileLength + " bytes";
			}
			if (fileLength < 1024 * 1024)
			{
				return (fileLength / 1024d).ToString("0.#") + " KB";
			}
			return (fileLength / (1024d * 1024d)).ToString("0.#") + " MB";
		}

		public long GetMaxFileSize(DOBase doBase)
		{
			return MaxFileSize;
		}

		public int GetMaxFileCount(DOBase doBase)
		{
			return MaxFileCount;
		}

		/// <summary>
		/// True for files that run code when opened.
		/// </summary>
		public bool IsDangerousFileExtension(string filePath)
		{
			return DangerousFileExtensions.Contains((Path.GetExtension(filePath) ?? string.Empty).ToLowerInvariant());
		}

		public List<DOCloudDocument> ListDocuments(DOBase doBase)
		{
			return ListDocuments(GetDirectoryReference(doBase));
		}

		public bool DocumentExists(string directoryReference, string blobFilePath)
		{
			return Container.GetBlockBlobReference(directoryReference + "/" + blobFilePath).Exists();
		}

		public DOCloudDocument UploadDocument(DOBase doBase, string sourceFilePath, DocumentCategory fileCategory, string fileDesc)
		{
			return UploadDocument(doBase, sourceFilePath, File.ReadAllBytes(sourceFilePath), fileCategory, fileDesc);
		}

		/// <summary>
		/// Stores the bytes under the source file's name in the object's directory.
		/// </summary>
		public DOCloudDocument UploadDocument(DOBase doBase, string sourceFilePath, byte[] sourceFileBytes, DocumentCategory fileCategory, string fileDesc)
		{
			return UploadDocument(GetDirectoryReference(doBase), Path.GetFileName(sourceFilePath), sourceFileBytes, fileCategory, fileDesc);
		}

		/// <summary>
		/// Changes the category, description and creator kept with the document.
		/// </summary>
		public void EditDocument(string directoryReference, string blobFilePath, DocumentCategory fileCategory, string fileDesc, string createdBy)
		{
			CloudBlockBlob blob = Container.GetBlockBlobReference(directoryReference + "/" + blobFilePath);
			blob.FetchAttributes();
			SetMetadata(blob, fileCategory, fileDesc, createdBy);
			blob.SetMetadata();
		}

		/// <summary>
		/// Starts the upload of the file; the blob travels as the async state for UploadDocumentEnd.
		/// </summary>
		public ICancellableAsyncResult UploadDocumentBegin(string directoryReference, string sourceFilePath, DocumentCategory fileCategory, string fileDesc, string createdBy, AsyncCallback asyncCallback)
		{
			CloudBlockBlob blob = Container.GetBlockBlobReference(directoryReference + "/" + Path.GetFileName(sourceFilePath));
			SetMetadata(blob, fileCategory, fileDesc, createdBy);
			return blob.BeginUploadFromFile(sourceFilePath, asyncCallback, blob);
		}

		/// <summary>
		/// Completes the upload and fills the document from the stored blob.
		/// </summary>
		public void UploadDocumentEnd(string directoryReference, DOCloudDocument doc, ICancellableAsyncResult cancellableAsyncResult)
		{
			CloudBlockBlob blob = (CloudBlockBlob)cancellableAsyncResult.AsyncState;
			blob.EndUploadFromFile(cancellableAsyncResult);
			FillCloudDocument(doc, blob, directoryReference);
		}

		public DOCloudDocument DownloadDocument(DOBase doBase, string blobFilePath)
		{
			return DownloadDocument(GetDirectoryReference(doBase), blobFilePath);
		}

		/// <summary>
		/// Sizes target to the document and starts reading into it; the blob travels as the async
		/// state for DownloadDocumentEnd.
		/// </summary>
		public ICancellableAsyncResult DownloadDocumentBegin(string directoryReference, string blobFilePath, ref byte[] target, AsyncCallback asyncCallback)
		{
			CloudBlockBlob blob = Container.GetBlockBlobReference(directoryReference + "/" + blobFilePath);
			blob.FetchAttributes();
			target = new byte[blob.Properties.Length];
			return blob.BeginDownloadToByteArray(target, 0, asyncCallback, blob);
		}

		public void DownloadDocumentEnd(string directoryReference, DOCloudDocument doc, ICancellableAsyncResult cancellableAsyncResult)
		{
			CloudBlockBlob blob = (CloudBlockBlob)cancellableAsyncResult.AsyncState;
			blob.EndDownloadToByteArray(cancellableAsyncResult);
			FillCloudDocument(doc, blob, directoryReference);
		}

		public void DeleteDocument(string directoryReference, string blobFilePath)
		{
			Container.GetBlockBlobReference(directoryReference + "/" + blobFilePath).DeleteIfExists();
		}

		public void DeleteDocumentPublic(Uri uri)
		{
			new CloudBlockBlob(uri, ContainerPublic.ServiceClient.Credentials).DeleteIfExists();
		}

		private void SetMetadata(CloudBlockBlob blob, DocumentCategory fileCategory, string fileDesc, string createdBy)
		{
			blob.Metadata["FileCategory"] = ((int)fileCategory).ToString();
			// Storage refuses an empty metadata value (a vehicle image has no description): none is read as empty.
			if (!string.IsNullOrEmpty(fileDesc))
				blob.Metadata["FileDesc"] = Uri.EscapeDataString(fileDesc);
			blob.Metadata["CreatedBy"] = string.IsNullOrEmpty(createdBy) ? CurrentUserSession.OwnerId.ToString() : createdBy;
		}

		private static void FillCloudDocument(DOCloudDocument doc, CloudBlockBlob blob, string directoryReference)
		{
			DOCloudDocument stored = ToCloudDocument(blob, blob.Name.Substring(directoryReference.Length + 1));
			doc.BlobFilePath = stored.BlobFilePath;
			doc.Url = stored.Url;
			doc.Length = stored.Length;
			doc.LastModified = stored.LastModified;
			doc.FileCategory = stored.FileCategory;
			doc.FileDesc = stored.FileDesc;
			doc.CreatedBy = stored.CreatedBy;
		}

		#endregion

		#region Driver Licence

		/// <summary>
		/// Reads the licence fields from the photo with the Computer Vision service configured.
		/// </summary>
		public DTIDriverLicence DriverLicenceOcr(byte[] bytes)
		{
			return NewComputerVisionHelper().DriverLicenceOcr(bytes);
		}

		/// <summary>
		/// The portrait cut from the licence photo.
		/// </summary>
		public object DriverLicencePortrait(byte[] bytes)
		{
			return NewComputerVisionHelper().DriverLicencePortrait(bytes);
		}

		private ComputerVisionHelper NewComputerVisionHelper()
		{
			DOConfigContainer config = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter).SelectConfigContainer();
			return new ComputerVisionHelper(config.AccessKeyComputerVisionSubscriptionKey, config.AccessKeyComputerVisionEndpoint);
		}

		#endregion
	}
}
