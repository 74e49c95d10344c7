using System;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRInterface that the listing agents call for an export run.
	/// </summary>
	public partial class BRInterface
	{
		/// <summary>
		/// The image attachments (metas) of the spec's IncludedVehicles, which the caller sets first:
		/// read with the spec's export filters (unsold, sold in the last ExportVehSold days, on sales
		/// in progress), keeping those whose vehicle is included.
		/// </summary>
		public DOBaseCollection SelectVehicleAttachmentMetas(DOExportSpec exportSpec)
		{
			string specId = exportSpec.ExportSpecId.ToString();
			Guid soldStatusId = BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Sold).Id;
			DOBaseCollection metas = DAInterface.SelectWhere(typeof(DOVehicleAttachmentMeta), DOVehicleAttachmentMeta.FilterUnsoldVehicleImage, specId, soldStatusId);
			if (exportSpec.ExportVehSold > 0)
			{
				metas.Add(DAInterface.SelectWhere(typeof(DOVehicleAttachmentMeta), DOVehicleAttachmentMeta.FilterSoldVehicleImage, specId, soldStatusId, DAInterface.CurrentDateTime.Date.AddDays(-exportSpec.ExportVehSold)));
			}
			if (exportSpec.ExportFlagsIncludeInProgressSales)
			{
				metas.Add(DAInterface.SelectWhere(typeof(DOVehicleAttachmentMeta), DOVehicleAttachmentMeta.FilterInProgressVehicleImage, specId, soldStatusId, (int)SaleStatus.InProgress));
			}

			DOBaseCollection result = new DOBaseCollection();
			foreach (DOVehicleAttachmentMeta meta in metas)
			{
				if (exportSpec.IncludedVehicles.Get(meta.VehicleId) != null && result.Get(meta.Id) == null)
				{
					result.Add(meta);
				}
			}
			return result;
		}

		/// <summary>
		/// The vehicle's value for the export field, as the spec's wildcards give it.
		/// </summary>
		public string GetVehicleExportFieldValue(DOExportSpec exportSpec, DOVehicle vehicle, ExportVehicleField field)
		{
			return GetExportVehicleFieldValue(vehicle, field);
		}
	}
}
