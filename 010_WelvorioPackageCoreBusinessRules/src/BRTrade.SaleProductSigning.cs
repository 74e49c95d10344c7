using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// A sale's document signatures (015's PassengerSaleSigning): each is a sale product of class DocumentSignature
	/// that stands for the sale's signing request of the same id, and sending, resending and revoking it go through
	/// that request's rules. The product keeps the request's sale type and queue status, and its workflow status
	/// says how far it went (Incomplete when made, Pending once sent, Revoked).
	/// </summary>
	public partial class BRTrade
	{
		public DOSaleProduct CreateSaleProductDocumentSignature(DOSale sale)
		{
			DOSigningRequest signingRequest = CreateSigningRequest(sale);
			DOSaleProduct saleProduct = new DOSaleProduct();
			saleProduct.SaleProductId = signingRequest.SigningRequestId;
			saleProduct.SaleId = sale.SaleId;
			saleProduct.Sale = sale;
			saleProduct.ProductClass = ProductClass.DocumentSignature;
			saleProduct.Name = signingRequest.Name;
			saleProduct.Reference = signingRequest.Reference;
			saleProduct.DocumentSignatureSaleType = signingRequest.SaleType;
			saleProduct.DocumentSignatureQueueStatus = signingRequest.QueueStatus;
			saleProduct.WorkflowStatusEnum = WorkflowStatus.Incomplete;
			sale.SaleProducts.Add(saleProduct);
			return saleProduct;
		}

		public void SendSigningRequest(DOSaleProduct saleProduct)
		{
			DOSigningRequest signingRequest = SelectSaleProductSigningRequest(saleProduct);
			signingRequest.SaleType = saleProduct.DocumentSignatureSaleType;
			SendSigningRequest(signingRequest);
			SaveSaleProductSigningStatus(saleProduct, signingRequest, WorkflowStatus.Pending);
		}

		public void ResendSigningRequest(DOSaleProduct saleProduct)
		{
			DOSigningRequest signingRequest = SelectSaleProductSigningRequest(saleProduct);
			ResendSigningRequest(signingRequest);
			SaveSaleProductSigningStatus(saleProduct, signingRequest, WorkflowStatus.Pending);
		}

		public void RevokeSigningRequest(DOSaleProduct saleProduct, string cancellationReason)
		{
			DOSigningRequest signingRequest = SelectSaleProductSigningRequest(saleProduct);
			RevokeSigningRequest(signingRequest, cancellationReason);
			SaveSaleProductSigningStatus(saleProduct, signingRequest, WorkflowStatus.Revoked);
		}

		private DOSigningRequest SelectSaleProductSigningRequest(DOSaleProduct saleProduct)
		{
			DOSigningRequest signingRequest = (DOSigningRequest)DataAccess.SelectById(typeof(DOSigningRequest), saleProduct.SaleProductId);
			if (signingRequest == null)
				throw new System.Exception(ExceptionMessages.SigningNotAuthorisedForThisDocument);
			PopulateSigningRequest(signingRequest);
			return signingRequest;
		}

		private void SaveSaleProductSigningStatus(DOSaleProduct saleProduct, DOSigningRequest signingRequest, WorkflowStatus workflowStatus)
		{
			saleProduct.DocumentSignatureQueueStatus = signingRequest.QueueStatus;
			saleProduct.WorkflowStatusEnum = workflowStatus;
			SaveSaleProduct(null, saleProduct);
		}
	}
}
