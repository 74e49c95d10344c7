using System;
using System.IO;
using System.Text;
using System.Threading;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Newtonsoft.Json;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation
{
    /// <summary>
    /// Handles signing requests that the signing provider reports through the signature storage:
    /// each request has a directory named after its SigningRequestId that holds the request's
    /// index (index.json, a DTISigningRequest) and the signed files it lists.
    /// </summary>
    public class SigningRequestProcessor : BaseQueueProcessor, IQueueProcessorType
    {
        private const string IndexFileName = "index.json";
        private BRAzure _signatureStorage;

        public SigningRequestProcessor(UserSessionContextBase userSession) : base(userSession, GeneralQueueItemType) { }
        public SigningRequestProcessor(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter, GeneralQueueItemType) { }

        public static GeneralQueueItemType GeneralQueueItemType => GeneralQueueItemType.ProcessDocumentSigning;

        public override GeneralQueueItemType GetPayloadProcessorType()
        {
            return GeneralQueueItemType;
        }

        /// <summary>
        /// What a queued completed signing request asks to be done.
        /// </summary>
        public class DTOSigningRequestPayload
        {
            public Guid SigningRequestId { get; set; }
            public bool UpdateAgreementFiles { get; set; }
            public bool AdminCheckRequired { get; set; }
            public bool SendDealershipDocumentSignatureNotification { get; set; }
        }

        private BRAzure SignatureStorage
        {
            get
            {
                if (_signatureStorage == null)
                    _signatureStorage = new BRAzure(CurrentUserSession, CurrentConnectionAdapter, CurrentBRDealerzone.GetStorageContainerTokenSignature());
                return _signatureStorage;
            }
        }

        /// <summary>
        /// The provider's index of the request. A request the provider holds no index for cannot
        /// be recovered, which is reported as InvalidDataException.
        /// </summary>
        public DTISigningRequest LoadDocumentSignatureIndex(Guid signingRequestId)
        {
            var index = SignatureStorage.DownloadDocument(signingRequestId.ToString(), IndexFileName);
            if (index == null)
                throw new InvalidDataException(string.Format("No signature index for signing request {0}.", signingRequestId));
            return JsonConvert.DeserializeObject<DTISigningRequest>(Encoding.UTF8.GetString(index.FileContent));
        }

        /// <summary>
        /// Reminds the signer, at the address in the provider's index, that the documents still
        /// wait for a signature.
        /// </summary>
        public void SendReminderEmail(DOSigningRequest signingRequest, DTISigningRequest request)
        {
            if (request.Customer == null || string.IsNullOrWhiteSpace(request.Customer.Email)) return;
            CurrentBREnvironment.SendEmail(GeneralConstants.DealerzoneNoReply_EmailAddress, request.Customer.Email, string.Empty, string.Empty,
                string.Format("Reminder: {0} is waiting for your signature", signingRequest.Name),
                string.Format("Dear {0} {1},{2}{2}{3} ({4}) has not been signed yet. Please sign it from the link you received.",
                    request.Customer.FirstName, request.Customer.LastName, Environment.NewLine, signingRequest.Name, signingRequest.Reference));
        }

        /// <summary>
        /// A request the provider reports revoked is marked so and Failed; one not yet complete is
        /// left as it is, queue status Idle. A complete one is marked complete; with
        /// UpdateAgreementFiles the signed files are copied to the source record's documents and
        /// listed on the request. A request that needs an admin check is left in the Check queue
        /// status, else it goes back to Idle.
        /// </summary>
        public override string ProcessDataPayload(DTOGeneralQueueItem queueItem, CancellationToken cancellationToken)
        {
            var payload = JsonConvert.DeserializeObject<DTOSigningRequestPayload>(queueItem.ItemData);
            var signingRequest = (DOSigningRequest)CurrentDAServer.SelectById(typeof(DOSigningRequest), payload.SigningRequestId);
            if (signingRequest == null) return string.Empty;
            CurrentBRTrade.PopulateSigningRequest(signingRequest);

            var request = LoadDocumentSignatureIndex(signingRequest.SigningRequestId);
            if (request.Revoked)
            {
                signingRequest.WorkflowStatus = DocumentSignatureWorkflowStatus.DocumentSigningRequestRevoked;
                CurrentBRTrade.SetDocumentSignatureQueueStatus(signingRequest, DocumentSignatureQueueStatus.Failed);
                return string.Empty;
            }
            if (!request.Complete)
            {
                CurrentBRTrade.SetDocumentSignatureQueueStatus(signingRequest, DocumentSignatureQueueStatus.Idle);
                return string.Empty;
            }

            if (payload.UpdateAgreementFiles && request.Files != null)
            {
                var documents = new StringBuilder();
                var directoryReference = CurrentBrAzure.GetDirectoryReference(signingRequest.SourceObject);
                foreach (var file in request.Files)
                {
                    var signed = SignatureStorage.DownloadDocument(signingRequest.SigningRequestId.ToString(), file.Filename);
                    if (signed == null) continue;
                    CurrentBrAzure.UploadDocument(directoryReference, file.Filename, signed.FileContent, signed.FileCategory, file.Name);
                    if (documents.Length > 0) documents.Append(',');
                    documents.Append(file.Filename);
                }
                signingRequest.SignedDocuments = documents.ToString();
            }

            signingRequest.WorkflowStatus = DocumentSignatureWorkflowStatus.Complete;
            if (payload.SendDealershipDocumentSignatureNotification)
                CurrentBRTrade.SendDealershipDocumentSignatureNotification(signingRequest, "Agreement signed",
                    string.Format("{0} ({1}) has been signed.", signingRequest.Name, signingRequest.Reference));
            CurrentBRTrade.SetDocumentSignatureQueueStatus(signingRequest,
                payload.AdminCheckRequired ? DocumentSignatureQueueStatus.Check : DocumentSignatureQueueStatus.Idle);
            return string.Empty;
        }
    }
}
