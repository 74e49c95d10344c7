namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Indicates purchase type of vehicle
	/// </summary>

	public enum VehiclePurchaseType
	{
		Import				= 10,
		Trade				= 20,
		OnBehalf			= 30,
		Wholesale			= 40,
		BuyAtGate			= 50,
		OnConsignment		= 60,
		Repossession		= 70,
		/// <summary>
		/// Catch-all kept far above the real kinds so new kinds can be added below it.
		/// </summary>
		Other				= 1000000,
		// Members that the business rules (010) name.
		ConsignmentIn,
		Finance,
		ImportCarDownloaded,
		Normal,
		// The on-behalf vehicle (the vehicle form offers its purchase and return) is the one the
		// purchase rules take as with a fee and the return rules as the consignor's.
		OnBehalfConsignor = OnBehalf,
		OnBehalfPrincipal = 1000006,
		OnBehalfWithFee = OnBehalf,
		OnBehalfWithoutFee = 1000008,
		SpecialPurchase,
		Standard,
		Stock,
		LimePurchaseWOGST,
		// Members that the administration views (012) name.
		Demo,
		New,
		// Members that Home (015) names.
		ReceivedIn,
		ReturnedIn,
		ReturnedOut,
		// Members that the purchased vehicles import view (012 ImportPurchasedVehicles) names.
		Unknown = 1401,
		VIP = 1402,
		// Member that the signing dialog (012 DocumentSigningDialog) names: the purchase whose forms
		// are signed, the consignment (the vehicle form offers signing for it alone).
		PurchaseForm = OnConsignment,
		// Members that the sale forms (015 Sale) name.
		TradeIn = Trade,
		Inventory = Stock,
		// A vehicle given to the dealership (the local purchase-cost view has no purchase price for it).
		Gift = 14401
	}
}
