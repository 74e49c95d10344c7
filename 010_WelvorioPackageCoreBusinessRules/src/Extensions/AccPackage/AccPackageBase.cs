using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.AccPackage
{
	/// <summary>
	/// Abstract, so only concrete accounting packages are ever created; holds the grouping steps
	/// every package runs before it writes its export.
	/// </summary>
	public abstract class AccPackageBase : ExtensionBase
	{
		protected AccPackageBase(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
			: base(userSession, extenSpec, progressEventHandler)
		{
		}

		/// <summary>
		/// The export items as "dealership segments": one segment named "" holding every item when
		/// the spec does not segment, otherwise one segment per dealership reference. Item order is
		/// kept within each segment.
		/// </summary>
		protected DOBaseCollection GetSegments(DOBaseCollection exportItems)
		{
			var segments = new DOBaseCollection();
			bool segmented = ExtenSpec.AccPacParamAccountingExportSegmentation != AccountingExportSegmentation.None;

			foreach (DOAccExportItem exportItem in exportItems)
			{
				string name = segmented ? exportItem.DealershipReference : string.Empty;
				DOLookupExternal segment = null;

				foreach (DOLookupExternal existing in segments)
				{
					if (existing.Name == name)
					{
						segment = existing;
						break;
					}
				}

				if (segment == null)
				{
					segment = new DOLookupExternal();
					segment.Name = name;
					segments.Add(segment);
				}

				segment.TempCollection.Add(exportItem);
			}

			return segments;
		}

		/// <summary>
		/// The distinct parties of the export items, in order of first use; items whose party is
		/// not loaded add none.
		/// </summary>
		protected DOBaseCollection GetContacts(DOBaseCollection exportItems)
		{
			var contacts = new DOBaseCollection();

			foreach (DOAccExportItem exportItem in exportItems)
			{
				if (exportItem.Party != null && !contacts.Contains(exportItem.Party.Id))
				{
					contacts.Add(exportItem.Party);
				}
			}

			return contacts;
		}

		/// <summary>
		/// The export items of one item type, in order.
		/// </summary>
		protected DOBaseCollection GetExportItems(DOBaseCollection exportItems, AccExportItemType itemType)
		{
			var result = new DOBaseCollection();

			foreach (DOAccExportItem exportItem in exportItems)
			{
				if (exportItem.ItemType == itemType)
				{
					result.Add(exportItem);
				}
			}

			return result;
		}
	}
}
