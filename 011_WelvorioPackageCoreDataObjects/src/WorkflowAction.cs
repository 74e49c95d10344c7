namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Indicates workflow action state of vehicle dotassociate
	/// </summary>

	public enum WorkflowAction
	{
		/// <summary>
		/// Values step by 10 in order progression; Cancelled is last by number, not a later stage.
		/// </summary>
		None			= 0,
		Quote			= 10,
		OrderPending	= 20,
		OrderConfirmed	= 30,
		OrderCancelled	= 40,
		// Members that the business rules (010) name.
		Authorize,
		Bind,
		Cancel,
		ConfigureProduct,
		DealCancelProducts,
		DealContractProducts,
		DealCreateProducts,
		DealQuoteProducts,
		RequestAQuote,
		Submit,
		// Member that the quote's insurance view (012 PassengerQuoteProductInsurance) names.
		Book = 15500,
		// Members that the sale forms (015 Sale) name.
		Qualify = 15501,
		Refer = 15502,
		Register = 15503,
		// The action the sale product qualify view (012) asks requirements for when none are given.
		AddInsuranceProduct = 15504
	}
}
