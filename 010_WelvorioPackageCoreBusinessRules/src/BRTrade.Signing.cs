using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Reading, cancelling and revoking the digital signing requests of a sale, opportunity
	/// activity or vehicle, and the services that send them. A request's source is the document it
	/// was made for; a sale vehicle stands for its sale.
	/// </summary>
	public partial class BRTrade : BRBase
	{
		#region Background services

		private BRBrinoTraAPI backgroundService;
		private BRElbelioAPI mobileBackgroundService;

		/// <summary>
		/// Queues signing requests to be sent, checked or revoked for desktop sessions.
		/// </summary>
		private BRBrinoTraAPI BackgroundService => this.backgroundService ??= new BRBrinoTraAPI(this.CurrentUserSession, this.CurrentConnectionAdapter);

		/// <summary>
		/// Queues signing requests for mobile (iOS and Android) sessions.
		/// </summary>
		private BRElbelioAPI MobileBackgroundService => this.mobileBackgroundService ??= new BRElbelioAPI(this.CurrentUserSession, this.CurrentConnectionAdapter);

		private bool IsMobileSession => this.CurrentUserSession.UserInterface == UserInterface.Ios || this.CurrentUserSession.UserInterface == UserInterface.Android;

		#endregion

		#region Signing requests

		public bool SigningRequestExists(Guid id)
		{
			return this.DataAccess.SelectById(typeof(DOSigningRequest), id) != null;
		}

		/// <summary>
		/// All requests made for the source document, newest first, whatever their status.
		/// </summary>
		public DOBaseCollection GetSigningRequests(DOBase sourceObject, bool recursive = true)
		{
			DOBaseCollection signingRequests = this.DataAccess.SelectWhere(typeof(DOSigningRequest), DOSigningRequest.FilterSourceId, SigningSourceId(sourceObject));
			if (recursive)
				foreach (DOSigningRequest signingRequest in signingRequests)
					this.PopulateSigningRequest(signingRequest);
			return signingRequests;
		}

		/// <summary>
		/// The active requests of the source document that are still waiting to be signed (draft or
		/// incomplete), newest first. With sendableCheck, only those whose queue has not failed or
		/// been abandoned, so they can still be sent.
		/// </summary>
		public DOBaseCollection GetActiveSigningRequests(DOBase sourceObject, bool sendableCheck = true)
		{
			DOBaseCollection signingRequests = this.DataAccess.SelectWhere(typeof(DOSigningRequest), DOSigningRequest.FilterSourceIdAndActive, SigningSourceId(sourceObject));
			return signingRequests.GetItems<DOSigningRequest>(o => IsSigningIncomplete(o)
				&& (!sendableCheck || (o.QueueStatus != DocumentSignatureQueueStatus.Failed && o.QueueStatus != DocumentSignatureQueueStatus.Abandoned)));
		}

		/// <summary>
		/// The active requests of the source document that are not signed yet, newest first.
		/// </summary>
		public DOBaseCollection GetIncompleteSigningRequests(DOBase sourceObject, bool recursive)
		{
			DOBaseCollection signingRequests = this.GetActiveSigningRequests(sourceObject, false);
			if (recursive)
				foreach (DOSigningRequest signingRequest in signingRequests)
					this.PopulateSigningRequest(signingRequest);
			return signingRequests;
		}

		/// <summary>
		/// The newest active request of the source document, whatever its workflow status; null
		/// when there is none.
		/// </summary>
		public DOSigningRequest GetCurrentActiveSigningRequest(DOBase sourceObject, bool recursive)
		{
			DOSigningRequest signingRequest = (DOSigningRequest)this.DataAccess.SelectWhereSingleObject(typeof(DOSigningRequest), DOSigningRequest.FilterSourceIdAndActive, SigningSourceId(sourceObject));
			if (signingRequest != null && recursive)
				this.PopulateSigningRequest(signingRequest);
			return signingRequest;
		}

		/// <summary>
		/// The newest active request of the source document that is not signed yet; null when
		/// there is none.
		/// </summary>
		public DOSigningRequest GetCurrentIncompleteSigningRequest(DOBase sourceObject)
		{
			// Only the newest one is populated with its related records.
			DOBaseCollection signingRequests = this.GetIncompleteSigningRequests(sourceObject, false);
			if (signingRequests.Count == 0)
				return null;
			DOSigningRequest signingRequest = (DOSigningRequest)signingRequests[0];
			this.PopulateSigningRequest(signingRequest);
			return signingRequest;
		}

		/// <summary>
		/// Cancels a request that was not signed: it is set to Cancelled with the reason and made
		/// inactive. Unless saveRequest is false it is saved, and unless suppressNotification the
		/// cancellation is recorded in the document audit log.
		/// </summary>
		public void CancelSigningRequest(DOSigningRequest signingRequest, string cancellationReason, bool suppressNotification = false, bool saveRequest = true)
		{
			signingRequest.WorkflowStatus = DocumentSignatureWorkflowStatus.Cancelled;
			signingRequest.CancellationReason = cancellationReason;
			signingRequest.EditedById = this.CurrentUserSession.OwnerId;
			signingRequest.Active = false;

			if (saveRequest)
				this.DataAccess.Save(null, signingRequest);
			if (!suppressNotification)
				this.SaveSigningEvent(DocumentSignatureWorkflowStatus.Cancelled.ToString(), signingRequest, cancellationReason);
		}

		/// <summary>
		/// Revokes a sent request: it is set to Revoked with the reason, saved, and the revoke is
		/// queued with the signing service, which withdraws it from the recipient. Unless
		/// suppressNotification the revoke is recorded in the document audit log.
		/// </summary>
		public void RevokeSigningRequest(DOSigningRequest signingRequest, string cancellationReason, bool suppressNotification = false)
		{
			signingRequest.WorkflowStatus = DocumentSignatureWorkflowStatus.Revoked;
			signingRequest.CancellationReason = cancellationReason;
			signingRequest.EditedById = this.CurrentUserSession.OwnerId;

			this.DataAccess.Save(null, signingRequest);
			if (this.IsMobileSession)
				this.MobileBackgroundService.QueueSigningRequestRevoke(signingRequest.Id, signingRequest.SigningRequestType);
			else
				this.BackgroundService.QueueSigningRequestRevoke(signingRequest.Id, signingRequest.SigningRequestType);

			if (!suppressNotification)
				this.SaveSigningEvent(DocumentSignatureWorkflowStatus.Revoked.ToString(), signingRequest, cancellationReason);
		}

		/// <summary>
		/// Sets the queue status and saves the request with the rest of its current values.
		/// </summary>
		public void SetDocumentSignatureQueueStatus(DOSigningRequest signingRequest, DocumentSignatureQueueStatus queueStatus)
		{
			signingRequest.QueueStatus = queueStatus;
			this.DataAccess.Save(null, signingRequest);
		}

		/// <summary>
		/// Loads the recipient, sender, sender company, last editor and source document.
		/// </summary>
		public void PopulateSigningRequest(DOSigningRequest signingRequest)
		{
			signingRequest.RecipientContact = this.ContactRules.SelectContactBase(signingRequest.RecipientContactId, false);
			signingRequest.SenderContact = this.ContactRules.SelectContact(signingRequest.SenderContactId);
			signingRequest.SenderCompany = this.ContactRules.SelectCompany(signingRequest.SenderCompanyId);
			signingRequest.EditedByContact = this.ContactRules.SelectContact(signingRequest.EditedById);

			switch (signingRequest.SigningRequestType)
			{
				case SigningRequestType.Sale:
					signingRequest.SourceObject = this.SelectSale(signingRequest.SourceId, false);
					break;
				case SigningRequestType.OpportunityActivity:
					signingRequest.SourceObject = this.SelectOpportunityActivity(signingRequest.SourceId, false);
					break;
				case SigningRequestType.VehiclePurchase:
					signingRequest.SourceObject = this.VehicleRules().SelectVehicle(signingRequest.SourceId, false);
					break;
			}
		}

		/// <summary>
		/// Records a step taken on the request in the document audit log.
		/// </summary>
		private void CreateSigningActivity(ContactActivityType activityType, DOSigningRequest signingRequest)
		{
			this.SaveSigningEvent(activityType.ToString(), signingRequest, signingRequest.Description);
		}

		private void SaveSigningEvent(string eventName, DOSigningRequest signingRequest, string eventDescription)
		{
			this.GeneralRules().SaveSystemEvent(SystemEventType.Information, SystemEventCategory.DocumentAudit, signingRequest.Caption, eventName, eventDescription);
		}

		/// <summary>
		/// Tells the sale's primary customer by text that the agreement will come by email for
		/// signing; nothing is sent when the customer has no mobile number.
		/// </summary>
		private void SendSMSNotificationForSaleSigning(DOSale sale)
		{
			DOContactBase customer = sale.PrimaryCustomer;
			if (customer == null || string.IsNullOrWhiteSpace(customer.Mobile))
				return;

			string body = string.Format("Your agreement for sale {0} will be emailed to {1} for signing.", sale.SaleNo, customer.PrimaryEmail);
			this.GeneralRules().SendSMS(sale.SalesPerson?.PrimaryEmail, customer.ContactId, customer.Mobile, body);
		}

		/// <summary>
		/// What the document signing queue is to do with the request.
		/// </summary>
		public QueueProcessors.Implementation.SigningRequestProcessor.DTOSigningRequestPayload GetSigningRequestPayload(DOSigningRequest signingRequest, bool updateAgreementFiles, bool adminCheckRequired, bool sendDealershipDocumentSignatureNotification)
		{
			return new QueueProcessors.Implementation.SigningRequestProcessor.DTOSigningRequestPayload
			{
				SigningRequestId = signingRequest.SigningRequestId,
				UpdateAgreementFiles = updateAgreementFiles,
				AdminCheckRequired = adminCheckRequired,
				SendDealershipDocumentSignatureNotification = sendDealershipDocumentSignatureNotification
			};
		}

		/// <summary>
		/// Queues the request on the document signing queue (normal priority, kept 12 hours) with
		/// a payload built from the flags, and sets its queue status to Check.
		/// </summary>
		public void CreateSigningRequestQueueItem(DOSigningRequest signingRequest, bool updateAgreementFiles, bool adminCheckRequired, bool sendDealershipDocumentSignatureNotification)
		{
			var payload = this.GetSigningRequestPayload(signingRequest, updateAgreementFiles, adminCheckRequired, sendDealershipDocumentSignatureNotification);
			var azure = new BRAzure(this.CurrentUserSession, this.CurrentConnectionAdapter);
			var queueItem = azure.CreateQueueItem(GarveRo.Core.Common.DTO.GeneralQueueItemType.ProcessDocumentSigning, this.CurrentUserSession.OwnerId, payload);
			azure.QueueGeneralItem(queueItem, GarveRo.Core.Common.DTO.QueuePriorityType.Normal, false, TimeSpan.FromHours(12));
			this.SetDocumentSignatureQueueStatus(signingRequest, DocumentSignatureQueueStatus.Check);
		}

		/// <summary>
		/// Emails the request's sender (the salesperson) about it from the no-reply address;
		/// nothing is sent when the sender has no email address.
		/// </summary>
		public void SendDealershipDocumentSignatureNotification(DOSigningRequest signingRequest, string subject, string body)
		{
			DOContact sender = signingRequest.SenderContact ?? this.ContactRules.SelectContact(signingRequest.SenderContactId);
			if (sender == null || string.IsNullOrWhiteSpace(sender.PrimaryEmail))
				return;
			this.GeneralRules().SendEmail(GeneralConstants.DealerzoneNoReply_EmailAddress, sender.PrimaryEmail, string.Empty, string.Empty, subject, body);
		}

		private static bool IsSigningIncomplete(DOSigningRequest signingRequest)
		{
			return signingRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Draft
				|| signingRequest.WorkflowStatus == DocumentSignatureWorkflowStatus.Incomplete;
		}

		private static Guid SigningSourceId(DOBase sourceObject)
		{
			return sourceObject is DOSaleVehicle saleVehicle ? saleVehicle.SaleId : sourceObject.Id;
		}

		#endregion
	}
}
