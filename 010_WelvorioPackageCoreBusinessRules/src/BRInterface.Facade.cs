using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using ExcelDataReader;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions;
using Welvorio.Package.Core.BusinessRules.Import;
using Welvorio.Utilities.Common.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.PribeLia;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xero.NetStandard.OAuth2.Api;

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
			return PopulateAdvertSpec((DOAdvertSpec)DAInterface.SelectById(typeof(DOAdvertSpec), id));
		}

		/// <summary>
		/// The active specs, and the one whose id is includeId; with includeInactive all of them.
		/// </summary>
		public DOBaseCollection SelectAdvertSpecs(Guid includeId, bool includeInactive)
		{
			DOBaseCollection advertSpecs = DAInterface.SelectOrderBy(typeof(DOAdvertSpec), "Name");
			foreach (DOAdvertSpec advertSpec in advertSpecs)
			{
				PopulateAdvertSpec(advertSpec);
			}
			return includeInactive ? advertSpecs : advertSpecs.GetActiveItems(includeId);
		}

		/// <summary>
		/// The spec's edit and print templates as their lookups (the spec list's captions, the advert items' pages).
		/// </summary>
		private DOAdvertSpec PopulateAdvertSpec(DOAdvertSpec advertSpec)
		{
			if (advertSpec != null)
			{
				advertSpec.EditTemplateLookup = BREnvironment.SelectLookupInternal(LookupInternalCollection.AdvertEditTemplate, (int)advertSpec.EditTemplate);
				advertSpec.PrintTemplateLookup = BREnvironment.SelectLookupInternal(LookupInternalCollection.AdvertPrintTemplate, (int)advertSpec.PrintTemplate);
			}
			return advertSpec;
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
				case ExportVehicleField.Field_100860:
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

		/// <summary>
		/// The accounts of the Xero (API 2) organisation as lookups (Code, Name), kept in the interface
		/// cache until refreshCachedValues; with includeEmpty a no-account entry comes first.
		/// </summary>
		public DOBaseCollection GetXeroAccounts(bool includeEmpty, bool refreshCachedValues)
		{
			string cacheKey = GetKey(KeyXeroAccounts);
			DOBaseCollection accounts = refreshCachedValues ? null : InterfaceCache.GetCollection(cacheKey);
			if (accounts == null)
			{
				accounts = new DOBaseCollection();
				DOExtenSpec extenSpec = SelectExtensionSpec(ExtenSpecKey.XeroAPI2);
				if (extenSpec != null && extenSpec.Active)
				{
					Xero.NetStandard.OAuth2.Model.Accounting.Accounts xeroAccounts = new AccountingApi().GetAccountsAsync(extenSpec.AccPacParamXeroAPI2AccessToken, extenSpec.AccPacParamXeroTenantId.ToString()).GetAwaiter().GetResult();
					foreach (Xero.NetStandard.OAuth2.Model.Accounting.Account xeroAccount in xeroAccounts._Accounts)
					{
						DOLookupExternal account = new DOLookupExternal();
						account.Code = xeroAccount.Code;
						account.Name = xeroAccount.Name;
						accounts.Add(account);
					}
				}
				InterfaceCache.SetCollection(cacheKey, accounts, DAInterface.CurrentDateTime);
			}
			DOBaseCollection result = new DOBaseCollection();
			if (includeEmpty)
			{
				DOLookupExternal noAccount = new DOLookupExternal();
				noAccount.Code = string.Empty;
				noAccount.Name = "<No Account>";
				result.Add(noAccount);
			}
			result.Add(accounts.GetAllItems());
			return result;
		}

		private const string KeyXeroAccounts = "BRInterface.XeroAccounts";

		#endregion

		#region Workshop

		/// <summary>
		/// Runs the active vehicle workshop extension for the task (nothing without one).
		/// </summary>
		public void SyncWorkshop(DOTask task, ProgressEventHandler progressEventHandler)
		{
			RunExtensionSpec(ExtenSpecType.VehicleWorkshop, ExtenServiceType.GenericPurpose, task, progressEventHandler);
		}

		#endregion

		#region Export Vehicles

		public DOBaseCollection SelectExportVehicles(DOExportSpec exportSpec)
		{
			string exportDesc;
			DOBaseCollection limitExcludedVehicles;
			return SelectExportVehicles(exportSpec, out exportDesc, out limitExcludedVehicles);
		}

		/// <summary>
		/// The vehicles flagged for all exports or for this spec: the unsold ones, those sold in the
		/// spec's last ExportVehSold days and, with the flag, those on sales in progress. Over the
		/// spec's vehicle limit, the vehicles that sort last (VehicleExportLimitComparer: with media
		/// and a price first, oldest first) go to limitExcludedVehicles.
		/// </summary>
		public DOBaseCollection SelectExportVehicles(DOExportSpec exportSpec, out string exportDesc, out DOBaseCollection limitExcludedVehicles)
		{
			string specId = exportSpec.ExportSpecId.ToString();
			Guid soldStatusId = BREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Sold).Id;
			DOBaseCollection vehicles = DAInterface.SelectWhere(typeof(DOVehicle), DOVehicle.FilterExportVehiclesUnsold, specId, soldStatusId);
			int unsold = vehicles.Count;
			int sold = 0;
			if (exportSpec.ExportVehSold > 0)
			{
				sold = AddNewVehicles(vehicles, DAInterface.SelectWhere(typeof(DOVehicle), DOVehicle.FilterExportVehiclesSold, specId, soldStatusId, DAInterface.CurrentDateTime.Date.AddDays(-exportSpec.ExportVehSold)));
			}
			int inProgress = 0;
			if (exportSpec.ExportFlagsIncludeInProgressSales)
			{
				inProgress = AddNewVehicles(vehicles, DAInterface.SelectWhere(typeof(DOVehicle), DOVehicle.FilterExportVehiclesInProgress, specId, soldStatusId, (int)SaleStatus.InProgress));
			}

			limitExcludedVehicles = new DOBaseCollection();
			if (exportSpec.ExportVehLimit > 0 && vehicles.Count > exportSpec.ExportVehLimit)
			{
				foreach (DOVehicleAttachmentSummary summary in new BRVehicle(CurrentUserSession, CurrentConnectionAdapter).SearchVehicleAttachmentSummaries(vehicles.CsvIds))
				{
					DOVehicle vehicle = (DOVehicle)vehicles.Get(summary.VehicleId);
					if (vehicle != null)
					{
						vehicle.VehicleAttachmentSummaries.Add(summary);
					}
				}
				vehicles.Sort(new VehicleExportLimitComparer());
				foreach (DOBase vehicle in vehicles.Skip(exportSpec.ExportVehLimit).ToList())
				{
					vehicles.Remove(vehicle);
					limitExcludedVehicles.Add(vehicle);
				}
			}

			// The feeds read the vehicles' dealership and lookups (odometer unit, colours, body style…).
			BRVehicle brVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
			foreach (DOVehicle vehicle in vehicles)
			{
				brVehicle.PopulateVehicle(vehicle, false);
			}

			exportDesc = string.Format("{0} vehicles: {1} unsold, {2} sold in the last {3} days, {4} on sales in progress", vehicles.Count + limitExcludedVehicles.Count, unsold, sold, exportSpec.ExportVehSold, inProgress);
			if (limitExcludedVehicles.Count > 0)
			{
				exportDesc += string.Format("; {0} left out over the limit of {1}", limitExcludedVehicles.Count, exportSpec.ExportVehLimit);
			}
			return vehicles;
		}

		/// <summary>
		/// Adds the vehicles not yet in the list; returns how many were added.
		/// </summary>
		private static int AddNewVehicles(DOBaseCollection vehicles, DOBaseCollection candidates)
		{
			int added = 0;
			foreach (DOBase vehicle in candidates)
			{
				if (!vehicles.Contains(vehicle.Id))
				{
					vehicles.Add(vehicle);
					added++;
				}
			}
			return added;
		}

		#endregion

		#region Import

		/// <summary>
		/// A new import spec (import specs are not stored) with every stage that RunImport runs
		/// enabled (pre-config, vehicles, sales, post-config), for the caller to give the target
		/// dealership and sources.
		/// </summary>
		public DOImportSpec SelectImportSpec()
		{
			return new DOImportSpec { EnablePreConfig = true, EnableVehicle = true, EnableSale = true, EnablePostConfig = true };
		}

		/// <summary>
		/// Runs the import of the spec's source through the import manager that the factory gives:
		/// the spec's database script, then each enabled stage (pre-config, vehicles, sales,
		/// post-config) record by record, then its closing script.
		/// </summary>
		public void RunImport(DOImportSpec importSpec, ProgressEventHandler progressEventHandler, ProgressEventHandler messageEventHandler)
		{
			ImportManagerBase importManager = ImportManagerFactory.CreateImportManager(CurrentUserSession, importSpec);
			importManager.MessageEventHandler = messageEventHandler;
			if (!string.IsNullOrEmpty(importSpec.InitializeDatabaseScript))
			{
				DAInterface.DiscoverySQLInject(importSpec.InitializeDatabaseScript);
			}
			importManager.InitializeImport();

			if (importSpec.EnablePreConfig)
			{
				importManager.InitializePreConfigImport();
				foreach (string name in importManager.GetPreConfigNames())
				{
					int count = importManager.GetPreConfigCount(name);
					for (int i = 0; i < count; i++)
					{
						ReportImportProgress(progressEventHandler, i, count, name);
						importManager.ImportPreConfig(name, i);
					}
				}
				importManager.FinalizePreConfigImport();
			}

			if (importSpec.EnableVehicle)
			{
				importManager.InitializeVehicleImport();
				int count = importManager.GetVehicleCount();
				for (int i = 0; i < count; i++)
				{
					ReportImportProgress(progressEventHandler, i, count, "vehicle");
					importManager.ImportVehicle(i);
				}
				importManager.FinalizeVehicleImport();
			}

			if (importSpec.EnableSale)
			{
				importManager.InitializeSaleImport();
				int count = importManager.GetSaleCount();
				for (int i = 0; i < count; i++)
				{
					ReportImportProgress(progressEventHandler, i, count, "sale");
					importManager.ImportSale(i);
				}
				importManager.FinalizeSaleImport();
			}

			if (importSpec.EnablePostConfig)
			{
				importManager.InitializePostConfigImport();
				foreach (string name in importManager.GetPostConfigNames())
				{
					int count = importManager.GetPostConfigCount(name);
					for (int i = 0; i < count; i++)
					{
						ReportImportProgress(progressEventHandler, i, count, name);
						importManager.ImportPostConfig(name, i);
					}
				}
				importManager.FinalizePostConfigImport();
			}

			importManager.FinalizeImport();
			if (!string.IsNullOrEmpty(importSpec.FinalizeDatabaseScript))
			{
				DAInterface.DiscoverySQLInject(importSpec.FinalizeDatabaseScript);
			}
			if (progressEventHandler != null)
			{
				progressEventHandler(this, new ProgressEventArgs(100, "Import complete."));
			}
		}

		private void ReportImportProgress(ProgressEventHandler progressEventHandler, int index, int count, string recordName)
		{
			if (progressEventHandler != null)
			{
				progressEventHandler(this, new ProgressEventArgs(index * 100 / count, string.Format("Importing {0} {1} of {2}.", recordName, index + 1, count)));
			}
		}

		/// <summary>
		/// Writes the rows of the entity's data object, all of them or the active or inactive ones
		/// (entityFilter is an ActiveStatus), as JSON: an array of one object per row whose property
		/// names are the table's field names (dates, ids, enums and binary data in invariant text or
		/// numbers), so that RunLocalImport reads it back.
		/// </summary>
		public byte[] RunLocalExport(EntityType entityType, int entityFilter, ProgressEventHandler progressEventHandler)
		{
			Type dataType = GetLocalDataType(entityType);
			DOBaseCollection items = entityFilter == (int)ActiveStatus.All
				? DAInterface.Select(dataType)
				: DAInterface.SelectWhere(dataType, "Active = {0}", entityFilter == (int)ActiveStatus.Active);
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataType);
			string[] fieldNames = schema.GetFieldNameArrayIncludingId();
			PropertyInfo[] fields = schema.GetFieldInfoArrayIncludingId();

			JArray rows = new JArray();
			int index = 0;
			foreach (DOBase item in items)
			{
				ReportLocalProgress(progressEventHandler, index++, items.Count, "Exporting");
				JObject row = new JObject();
				for (int f = 0; f < fields.Length; f++)
				{
					object value = fields[f].GetValue(item, null);
					row.Add(fieldNames[f], value == null ? JValue.CreateNull()
						: value is Enum ? new JValue(Convert.ToInt64(value, CultureInfo.InvariantCulture))
						: value is DateTime || value is byte[] || value is Guid ? new JValue(FormatLocalValue(value))
						: new JValue(value));
				}
				rows.Add(row);
			}
			return Encoding.UTF8.GetBytes(rows.ToString(Formatting.Indented));
		}

		/// <summary>
		/// Reads a file of the data import's kinds into the entity's data object: an .xlsx workbook
		/// (its first sheet: a header row of field names, then a row per record) or JSON (an array of
		/// objects, or one, whose property names are the fields; RunLocalExport's form). A record whose
		/// id is stored updates that row, any other is added (a contact as Home's new one, a private person,
		/// where the file gives no type). Returns a line for each column that is
		/// not a field of the entity (those are not imported); empty when every column maps.
		/// </summary>
		public string RunLocalImport(EntityType entityType, byte[] fileBytes, ProgressEventHandler progressEventHandler)
		{
			Type dataType = GetLocalDataType(entityType);
			DataObjectSchema schema = DataObjectSchemaManager.GetSchema(dataType);
			string[] fieldNames = schema.GetFieldNameArrayIncludingId();
			PropertyInfo[] fields = schema.GetFieldInfoArrayIncludingId();

			List<string> headers = new List<string>();
			List<object[]> records = IsZipFile(fileBytes) ? ReadLocalWorkbook(fileBytes, headers) : ReadLocalJson(fileBytes, headers);
			StringBuilder messages = new StringBuilder();
			PropertyInfo[] columns = new PropertyInfo[headers.Count];
			for (int c = 0; c < headers.Count; c++)
			{
				int f = Array.FindIndex(fieldNames, name => name.Equals(headers[c], StringComparison.InvariantCultureIgnoreCase));
				if (f < 0)
				{
					messages.AppendLine(string.Format("{0}: not a field of {1}, not imported.", headers[c], entityType));
				}
				else
				{
					columns[c] = fields[f];
				}
			}

			List<DOBase> items = new List<DOBase>();
			foreach (object[] record in records)
			{
				DOBase item = dataType == typeof(DOContact) ? new BRCompany(CurrentUserSession, CurrentConnectionAdapter).CreateContact(ContactType.Private) : (DOBase)Activator.CreateInstance(dataType);
				for (int c = 0; c < columns.Length; c++)
				{
					if (columns[c] != null && record[c] != null)
					{
						columns[c].SetValue(item, ToLocalValue(columns[c].PropertyType, record[c]), null);
					}
				}
				items.Add(item);
			}

			for (int i = 0; i < items.Count; i++)
			{
				ReportLocalProgress(progressEventHandler, i, items.Count, "Importing");
				DOBase stored = DAInterface.SelectById(dataType, items[i].Id);
				if (stored == null)
				{
					DAInterface.Save(null, items[i]);
				}
				else
				{
					for (int c = 0; c < columns.Length; c++)
					{
						if (columns[c] != null)
						{
							columns[c].SetValue(stored, columns[c].GetValue(items[i], null), null);
						}
					}
					DAInterface.Save(null, stored);
				}
			}
			return messages.ToString();
		}

		/// <summary>An .xlsx workbook is a zip package (its first bytes "PK\x03\x04").</summary>
		private static bool IsZipFile(byte[] fileBytes)
		{
			return fileBytes.Length >= 4 && fileBytes[0] == 0x50 && fileBytes[1] == 0x4B && fileBytes[2] == 0x03 && fileBytes[3] == 0x04;
		}

		/// <summary>
		/// The first sheet of the workbook: its first row the headers, each later row that is not
		/// empty a record of the cells' values (text, number, true/false, date or null).
		/// </summary>
		private static List<object[]> ReadLocalWorkbook(byte[] fileBytes, List<string> headers)
		{
			List<object[]> records = new List<object[]>();
			using (IExcelDataReader reader = ExcelReaderFactory.CreateOpenXmlReader(new MemoryStream(fileBytes)))
			{
				if (!reader.Read())
				{
					return records;
				}
				for (int c = 0; c < reader.FieldCount; c++)
				{
					headers.Add(Convert.ToString(reader.GetValue(c), CultureInfo.InvariantCulture) ?? string.Empty);
				}
				while (reader.Read())
				{
					object[] record = new object[headers.Count];
					for (int c = 0; c < headers.Count && c < reader.FieldCount; c++)
					{
						record[c] = reader.GetValue(c);
					}
					if (record.Any(value => value != null))
					{
						records.Add(record);
					}
				}
			}
			return records;
		}

		/// <summary>
		/// The objects of a JSON array (or one object): the headers are their property names in the
		/// order first met, each record the values of those properties (null where one is missing).
		/// </summary>
		private static List<object[]> ReadLocalJson(byte[] fileBytes, List<string> headers)
		{
			JToken root;
			using (JsonTextReader reader = new JsonTextReader(new StringReader(Encoding.UTF8.GetString(fileBytes).TrimStart('\uFEFF'))))
			{
				reader.DateParseHandling = DateParseHandling.None;
				reader.FloatParseHandling = FloatParseHandling.Decimal;
				root = JToken.ReadFrom(reader);
			}
			JObject[] objects = root is JObject ? new[] { (JObject)root } : root.Children().OfType<JObject>().ToArray();
			foreach (JProperty property in objects.SelectMany(item => item.Properties()))
			{
				if (!headers.Contains(property.Name))
				{
					headers.Add(property.Name);
				}
			}
			return objects.Select(item => headers.Select(header => item[header] is JValue ? ((JValue)item[header]).Value : null).ToArray()).ToList();
		}

		/// <summary>
		/// A cell's or property's value as the field's type: text as FormatLocalValue writes it, a
		/// number, true/false or date converted. (An empty cell or a null leaves the field as a new
		/// record has it.)
		/// </summary>
		private static object ToLocalValue(Type type, object value)
		{
			if (value is string)
			{
				return ParseLocalValue(type, (string)value);
			}
			if (type.IsEnum)
			{
				return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The data object of each entity type that the local export and import carry; the data set
		/// of the data import form is the stock (vehicles), its mail list the contacts.
		/// </summary>
		private static Type GetLocalDataType(EntityType entityType)
		{
			switch (entityType)
			{
				case EntityType.Vehicle:
				case EntityType.entElbeLioDataSet:
					return typeof(DOVehicle);
				case EntityType.Contact:
				case EntityType.entMailCentral:
					return typeof(DOContact);
				case EntityType.Sale:
					return typeof(DOSale);
				case EntityType.Opportunity:
					return typeof(DOOpportunity);
				case EntityType.VehicleExpense:
					return typeof(DOVehicleExp);
				case EntityType.PartStocktake:
					return typeof(DOPartStocktake);
				case EntityType.AccPurchaseInvoice:
					return typeof(DOAccPurchaseInvoice);
				case EntityType.AccSaleInvoice:
					return typeof(DOAccSaleInvoice);
				default:
					throw new ValidationException("The local export and import carry no data of " + entityType + ".");
			}
		}

		private static string FormatLocalValue(object value)
		{
			if (value == null)
			{
				return string.Empty;
			}
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture);
			}
			if (value is byte[])
			{
				return Convert.ToBase64String((byte[])value);
			}
			if (value is Enum)
			{
				return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static object ParseLocalValue(Type type, string text)
		{
			if (type == typeof(string))
			{
				return text;
			}
			if (type == typeof(byte[]))
			{
				return text.Length == 0 ? null : Convert.FromBase64String(text);
			}
			if (type == typeof(Guid))
			{
				return new Guid(text);
			}
			if (type == typeof(DateTime))
			{
				return DateTime.Parse(text, CultureInfo.InvariantCulture);
			}
			if (type.IsEnum)
			{
				return Enum.ToObject(type, long.Parse(text, CultureInfo.InvariantCulture));
			}
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		private void ReportLocalProgress(ProgressEventHandler progressEventHandler, int index, int count, string action)
		{
			if (progressEventHandler != null)
			{
				progressEventHandler(this, new ProgressEventArgs(index * 100 / count, string.Format("{0} {1} of {2}.", action, index + 1, count)));
			}
		}

		#endregion
	}
}
