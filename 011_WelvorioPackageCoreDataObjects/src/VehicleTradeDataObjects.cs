using System.Xml.Serialization;

namespace Welvorio.Package.Core.DataObjects
{
	#region VehicleTradeDefaultAppraiser

	public enum VehicleTradeDefaultAppraiser
	{
		/// <summary>
		/// None starts at 10, so an unset (0) value matches no member.
		/// </summary>
		None				= 10,
		Salesperson			= 20,
		// Members that the sale forms (015 Sale) name.
		SalesPerson = Salesperson,
		User = 15500
	}

	#endregion

	#region VehicleTradeExportMode

	public enum VehicleTradeExportMode
	{
		/// <summary>
		/// Zero is the default, so an unset export mode exports on the purchase invoice.
		/// </summary>
		OnPurchaseInvoice		= 0,
		OnSaleInvoice			= 100,
		// Members that the business rules (010) name.
		DebitCreditNotes
	}

	#endregion
}
