namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// The listing provider an export spec feeds (LookupInternalCollection.ExportSpecProvider).
	/// </summary>
	public enum ExportSpecProvider
	{
		None		= 0,
		Autobase,
		// Providers that the export tab, its spec editor and monitor (012 View/Base/TabExport, View/Export) name.
		Inventory = 1640001,
		RdrCustomers = 1640002,
		DmsExport = 1640003,
		MC3FeaturedDealersCopy = 1640004,
		Dealerbase = 1640005,
		DataTransferSelectionActionExportLayout = 1640006,
		DataTransferRDFAction = 1640007,
		GoogleCopy = 1640008,
		DataTransferSelectionActionDataPublisher = 1640009,
		TransportSchedule = 1640010,
		FacebookCatalog = 1640011,
		ReportTire = 1640012,
		Spec_CHISummary = 1640013
	}
}
