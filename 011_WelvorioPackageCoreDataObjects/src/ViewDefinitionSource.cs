using System;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Serializable, so the numeric values may be persisted; keep Database at 0 and Constant at 1.
	/// </summary>
	[Serializable]
	public enum ViewDefinitionSource
	{
		/// <summary>
		/// Source is a view table.
		/// </summary>
		Database = 0,
		
		/// <summary>
		/// Source is a view constant.
		/// </summary>
		Constant = 1,
		// Members that the business rules (010) name.
		ClassCode,
		NavigationViewRecord,
		DatabaseInput = 100,
		// Members that the administration views (012) name.
		Display = 101,
		Platform = 102,
		File = 103,
		Program = 104,
		Setup = 105,
		Code = 106,
		// Members that the sale views (012) name.
		Custom = 107,
		BIN = 110,
		EmbeddedResource = 111,
		SalePassengerProductExtras = 112,
		// Members that the dialogs (012) name.
		Standard = 108,
		ApplicationView = 109,
		// Member that the sales tab (012 TabSales) names.
		View = 114,
		// Member that the email wizard (015) names.
		BackOffice = 116,
		// Members that the lookup wizards (015) name.
		Default = 117,
		WizardStepList = 118,
		// Members that the company and address views (012 View/Contact) name.
		CompanyEmployees = 119,
		System = 120,
		// Member that the money outstanding view (012 View/Tools) names.
		LLA = 121,
		// Members that the custom script, report and user role wizards (015) name.
		List = 122,
		None = 123,
		Automatic = 124,
		// Member that the task plan wizard (015) names.
		VehicleClass = 125,
		// Members that the body style, drive system, export text and vehicle poster wizards (015) name.
		Machine = 1401,
		ViewDefinition = 1402,
		Client = 1403,
		Internal = 1404,
		// Member that the purchased vehicles import view (012 ImportPurchasedVehicles) names.
		ImportPurchasedHold = 1405,
		// Member that the dealership wizard (015) names.
		RdoAdministration = 16300,
		// Member that the custom field list (012 ConfigCustomFieldList) names.
		BusinessRule = 16301
	}
}
