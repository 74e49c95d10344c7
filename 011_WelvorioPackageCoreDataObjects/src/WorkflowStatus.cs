namespace Welvorio.Package.Core.DataObjects
{
	public enum WorkflowStatus
	{
		/// <summary>
		/// Zero is the default; the status values rise with progress, so a higher value means
		/// further along.
		/// </summary>
		None			= 0,
		Incomplete		= 200,
		Pending			= 300,
		Complete		= 400,
		// Members that the business rules (010) name.
		Added,
		Changed,
		Existing,
		NotSet,
		Open,
		ProdQuote,
		UnderReview,
		// Members that the sale views (012) name.
		Issued,
		RequestVoid,
		PullForRefund,
		Lost,
		Unknown,
		FinancingWorkflowStepApplicationsValidated,
		FinancingWorkflowStepApplicationsCleared,
		// Members that the sale forms (015 Sale) name.
		Approved = 15500,
		Canceled = 15501,
		Offered = 15502,
		PartiallySold = 15503,
		Referred = 15504,
		Registered = 15505,
		Revoked = 15506,
		Sold = 15507
	}
}
