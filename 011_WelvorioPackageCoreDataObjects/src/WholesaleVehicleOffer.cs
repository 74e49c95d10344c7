namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Wholesale vehicle offer status types
	/// </summary>
	public enum WholesaleVehicleOfferStatusEnum
	{
		/// <summary>
		/// Implicit values 0 to 3 follow declaration order; reordering changes stored numbers.
		/// PendingAcceptance is the default.
		/// </summary>
		PendingAcceptance,
		SellerAccepted,
		SellerRejected,
		BuyerWithdrawn
	}

	/// <summary>
	/// Wholesale vehicle offer types
	/// </summary>
	public enum WholesaleVehicleOfferTypeEnum
	{
		/// <summary>
		/// Implicit values: Offer is 0 and the default, BuyNow is 1.
		/// </summary>
		Offer,
		BuyNow
	}
}
