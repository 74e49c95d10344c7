using System;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions;
using Welvorio.Utilities.Common.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.PribeLia;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRInterface that the business facade calls: advert specs, adverts with their
	/// items, the listing export run, the data sync credentials, the Autobase product price, the Xero extension and the import spec of a migration.
	/// </summary>
	public partial class BRInterface
	{
		#region Advert Specs

		public DOAdvertSpec CreateAdvertSpec()
		{
			return new DOAdvertSpec();
		}

		public DOAdvertSpec SelectAdvertSpec(Guid id)
		{
			return (DOAdvertSpec)DAInterface.SelectById(typeof(DOAdvertSpec), id);
		}

		/// <summary>
		/// The active specs, and the one whose id is includeId; with includeInactive all of them.
		/// </summary>
		public DOBaseCollection SelectAdvertSpecs(Guid includeId, bool includeInactive)
		{
			DOBaseCollection advertSpecs = DAInterface.SelectOrderBy(typeof(DOAdvertSpec), "Name");
			return includeInactive ? advertSpecs : advertSpecs.GetActiveItems(includeId);
		}

		public void SaveAdvertSpec(DOAdvertSpec oldObject, DOAdvertSpec newObject)
		{
			DAInterface.Save(oldObject, newObject);
		}

		public void DeleteAdvertSpec(DOAdvertSpec advertSpec)
		{
			DAInterface.Delete(advertSpec);
		}

		#endregion

		#region Adverts

		/// <summary>
		/// A new advert of the spec, dated now; SaveAdvert stores it.
		/// </summary>
		public DOAdvert CreateAdvert(DOAdvertSpec advertSpec)
		{
			DOAdvert advert = new DOAdvert();
			advert.AdvertSpecId = advertSpec.AdvertSpecId;
			advert.AdvertSpec = advertSpec;
			advert.AdvertDate = DAInterface.CurrentDateTime;
			return advert;
		}

		/// <summary>
		/// With recursive, the advert's spec and items are loaded too.
		/// </summary>
		public DOAdvert SelectAdvert(Guid id, bool recursive)
		{
			DOAdvert advert = (DOAdvert)DAInterface.SelectById(typeof(DOAdvert), id);
			if (advert != null && recursive)
			{
				advert.AdvertSpec = SelectAdvertSpec(advert.AdvertSpecId);
				advert.AdvertItems = DAInterface.SelectWhere(typeof(DOAdvertItem), DOAdvertItem.FilterAdvert, advert.AdvertId);
			}
			return advert;
		}

		/// <summary>
		/// The adverts of the spec (all specs when empty) whose name contains the query.
		/// </summary>
		public DOBaseCollection SearchAdverts(string query, Guid advertSpecId)
		{
			string like = "%" + (query ?? string.Empty).Trim() + "%";
			if (advertSpecId == Guid.Empty)
			{
				return DAInterface.SelectWhere(typeof(DOAdvert), "Name like {0} order by AdvertDate desc", like);
			}
			return DAInterface.SelectWhere(typeof(DOAdvert), "Name like {0} and AdvertSpecId = {1} order by AdvertDate desc", like, advertSpecId);
		}

		/// <summary>
		/// Saves the advert and its items in one transaction.
		/// </summary>
		public void SaveAdvert(DOAdvert oldObject, DOAdvert newObject)
		{
			bool transaction = DAInterface.BeginTransaction();
			try
			{
				DAInterface.Save(oldObject, newObject);
				foreach (DOAdvertItem item in newObject.AdvertItems)
				{
					item.AdvertId = newObject.AdvertId;
				}
				DAInterface.Save(oldObject?.AdvertItems, newObject.AdvertItems);
				DAInterface.CommitTransaction(transaction);
			}
			catch
			{
				DAInterface.RollbackTransaction(transaction);
				throw;
			}
		}

		/// <summary>
		/// Deletes the advert with its items.
		/// </summary>
		public void DeleteAdvert(DOAdvert advert)
		{
			bool transaction = DAInterface.BeginTransaction();
			try
			{
				DAInterface.Delete(DAInterface.SelectWhere(typeof(DOAdvertItem), DOAdvertItem.FilterAdvert, advert.AdvertId));
				DAInterface.Delete(advert);
				DAInterface.CommitTransaction(transaction);
			}
			catch
			{
				DAInterface.RollbackTransaction(transaction);
				throw;
			}
		}

		#endregion

		#region Exports and Accounting

		/// <summary>
		/// The input with the wildcard of each vehicle field (as the field's lookup gives it)
		/// replaced by the vehicle's value, whichever export field (contextField) the text is for.
		/// </summary>
		public string ReplaceWildCards(DOExportSpec exportSpec, DOVehicle exportVehicle, string input, ExportVehicleField contextField)
		{
			if (string.IsNullOrEmpty(input) || exportVehicle == null)
			{
				return input;
			}
			string output = input;
			foreach (ExportVehicleField field in Enum.GetValues(typeof(ExportVehicleField)))
			{
				string wildcard = new DOLookupInternal { Member = (int)field }.GetExportVehicleFieldWildcard();
				if (string.IsNullOrEmpty(wildcard) || output.IndexOf(wildcard, StringComparison.Ordinal) < 0)
				{
					continue;
				}
				output = output.Replace(wildcard, GetExportVehicleFieldValue(exportVehicle, field));
			}
			return output;
		}

		private static string GetExportVehicleFieldValue(DOVehicle vehicle, ExportVehicleField field)
		{
			switch (field)
			{
				case ExportVehicleField.CarBodytype: return vehicle.BodyStyleCaption;
				case ExportVehicleField.ChassisNo: return vehicle.ChassisNo;
				case ExportVehicleField.DealerWebsiteStockCode: return vehicle.StockNo.ToString();
				case ExportVehicleField.Description: return vehicle.Description;
				case ExportVehicleField.Model: return vehicle.ModelCaption;
				case ExportVehicleField.RegNo: return vehicle.RegNo;
				case ExportVehicleField.VIN: return vehicle.VIN;
				case ExportVehicleField.VehicleDescription: return vehicle.Caption;
				case ExportVehicleField.VehicleKilometerage: return vehicle.OdometerCaption;
				case ExportVehicleField.VehicleStatus: return vehicle.VehicleStatusCaption;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Runs the listing export of the spec through its extension (the one its ExtenKey names).
		/// </summary>
		public void RunExport(DOExportSpec exportSpec, ProgressEventHandler progressEventHandler)
		{
			RunExtensionSpec(exportSpec.ExtenKey, ExtenServiceType.ExportVehicles, exportSpec, progressEventHandler);
		}

		/// <summary>
		/// The sign-in of the provider's data sync export: the FTP username and password of its
		/// export spec (empty without one).
		/// </summary>
		public void GetDataSyncExportCredentials(ExportSpecProvider exportSpecProvider, DOContactExtDealership dealership, out string username, out string password, DOExportSpec exportSpec)
		{
			username = exportSpec?.PersistTypeFTPUsername ?? string.Empty;
			password = exportSpec?.PersistTypeFTPPassword ?? string.Empty;
		}

		/// <summary>
		/// The Dealerzone service's price for the quantity of the Autobase product.
		/// </summary>
		public DOPribeLiaProductPrice GetAutobasePackagePrice(PribeLiaProductType product, int quantity)
		{
			return new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter).GetPribeLiaProductPrice(product, quantity);
		}

		/// <summary>
		/// The Xero (API 2) extension; null when it is not set up.
		/// </summary>
		public ExtensionBase GetXeroApp()
		{
			return CreateExtension(ExtenSpecKey.XeroAPI2);
		}

		#endregion

		#region Import

		/// <summary>
		/// A new import spec (import specs are not stored) for the caller to fill.
		/// </summary>
		public DOImportSpec SelectImportSpec()
		{
			return new DOImportSpec();
		}

		#endregion
	}
}
