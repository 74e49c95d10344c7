/*
 * Imports vehicles and optional sales from one delimited text file listed in the import spec into
 * the dealer system. InitializeImport reads that file once into an in-memory table of string
 * columns. The driver then asks GetVehicleCount and calls ImportVehicle once per row index, and
 * does the same with GetSaleCount and ImportSale, all against that same cached table. Each row is
 * mapped field by field only where a matching header exists, resolved against lookups, currencies
 * and contacts, and saved before it is returned. InitializeImport therefore has to run before any
 * count or import call, because until then the table is null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.FileRetriever;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Csv;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.BusinessRules.Import.ImportManagers
{
	/// <summary>
	/// Concrete import manager that sources every vehicle and sale from the table built in
	/// InitializeImport. Column presence, not column order, drives the mapping, because cells are
	/// addressed by header names taken from StringResource. A header that is absent leaves the
	/// matching vehicle or sale field as the base objects created it. Rows are addressed by
	/// zero-based index, so one row can feed both a vehicle import and a sale import when the file
	/// carries sale columns too.
	/// </summary>
	public class ImportManagerCSV : ImportManagerBase
	{
		#region Fields
		/// <summary>
		/// Cache for the chosen source file. It stays null until CSVFileInfo finds a source whose
		/// text contains the extension resource, and keeps that result for the rest of the
		/// manager's life.
		/// </summary>
		private		FileInfo		_CSVFileInfo		= null;
		/// <summary>
		/// The parsed rows, set once by InitializeImport and read by every count and import method.
		/// All columns are typed string, so each mapping step below parses its own numbers and
		/// dates from text.
		/// </summary>
		private		DataTable		_CSVDataTable		= null;
		#endregion

		#region Initialisation methods
		public ImportManagerCSV(UserSessionContextBase userSession, DOImportSpec importSpec)
			: base(userSession, importSpec)
		{
		}

		/// <summary>
		/// Lazily picks the source file from ImportSpec.ImportSourceArray. The loop does not stop
		/// at the first hit, so when several sources contain the extension text the last one wins.
		/// If none match, the field stays null and the search runs again on the next access.
		/// </summary>
		private FileInfo CSVFileInfo
		{
			get {
				if(_CSVFileInfo == null) {
					foreach(string source in base.ImportSpec.ImportSourceArray) {
						if(source.Contains(StringResource.ImportManagerCSVFileExtension)) {
							_CSVFileInfo = new FileInfo(source);
						}
					}
				}
				return _CSVFileInfo;
			}
		}

		private DataTable CSVDataTable
		{
			get {
				return _CSVDataTable;
			}
			set {
				_CSVDataTable = value;
			}
		}

		/// <summary>
		/// Loads the whole file into memory with File.ReadAllText and then parses it from a
		/// StringReader, so the file is read in one go and released before the records are walked.
		/// The result has one string column per header and one row per data record. The header line
		/// is never added as a row.
		/// </summary>
		private DataTable ConvertCSVFileToDataTable(FileInfo csvFileInfo)
		{
			DataTable dataTable = new DataTable();

			string rawCsv = File.ReadAllText(csvFileInfo.FullName);
			// The second argument tells the reader that the first record holds headers. Those
			// headers become the DataTable column names that every "Columns.Contains" check in
			// this class depends on. Two identical headers would make Columns.Add throw a
			// DuplicateNameException.
			CachedCsvReader csvReader = new CachedCsvReader(new StringReader(rawCsv), true);

			// Columns are added in header order. GetFieldHeaders is called again on each pass, so
			// the column count always equals the reader's FieldCount and the indexes line up with
			// the record fields copied below.
			for(int f = 0; f < csvReader.FieldCount; f++) {
				string header = csvReader.GetFieldHeaders()[f];
				dataTable.Columns.Add(header, typeof (string));
			}

			// Each record is copied by position into a new row. For example, a file with a header
			// line and 3 data lines gives Rows.Count 3. That count is exactly what GetVehicleCount
			// returns.
			while(csvReader.ReadNextRecord())
			{
				DataRow dataRow = dataTable.NewRow();

				for(int c = 0; c < csvReader.FieldCount; c++)
					dataRow[c] = csvReader[c];

				dataTable.Rows.Add(dataRow);
			}

			return dataTable;
		}
		#endregion

		#region ImportManagerBase implementation
		/// <summary>
		/// Must be called before GetVehicleCount, ImportVehicle, GetSaleCount or ImportSale,
		/// because each of those dereferences CSVDataTable. Calling it again parses the file again
		/// and replaces the cached table.
		/// </summary>
		public override void InitializeImport()
		{
			this.CSVDataTable = ConvertCSVFileToDataTable(CSVFileInfo);
		}

		public override void FinalizeImport()
		{
			base.UpdateCounters(true, true);
		}

		/// <summary>
		/// One vehicle per data row. The header row is already excluded, so valid indexes for
		/// ImportVehicle run from 0 to this count minus 1.
		/// </summary>
		public override int GetVehicleCount()
		{
			return this.CSVDataTable.Rows.Count;
		}

		/// <summary>
		/// Maps row i onto a vehicle, either an existing one found by stock number or a new one. It
		/// then fills fields section by section and saves the vehicle and any export attribute at
		/// the end. Each section is guarded by a Columns.Contains test on a StringResource header
		/// name. A missing column leaves the field untouched, while a present but unparseable value
		/// makes Int32.Parse, Decimal.Parse or DateTime.Parse throw, which aborts this row before
		/// anything is saved.
		/// </summary>
		public override DOVehicle ImportVehicle(int i)
		{
			DataRow vehicle = this.CSVDataTable.Rows[i];

			int remoteId = 0;
			DOVehicle doVehicle = null;

			// Find vehicle by stock number
			string colRemoteId = null;
			// The column name is resolved into a local first and then tested for null. Every later
			// section repeats this pattern, so adding a field means adding the same Contains check
			// followed by a guarded assignment.
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_RemoteId))
				colRemoteId = StringResource.ImportManagerCSV_RemoteId;
			if(colRemoteId != null)
				remoteId = base.GetInt(vehicle, StringResource.ImportManagerCSV_RemoteId);

			// Only a positive stock number triggers a lookup of an existing vehicle. For example,
			// an absent column, a 0 or a negative value leaves doVehicle null, so a new vehicle is
			// created below.
			if(remoteId > 0)
				doVehicle = base.CurrentBRVehicle.SelectVehicle(remoteId, true);

			// Reached both when there was no stock number and when SelectVehicle found nothing.
			// The vehicle class defaults to Car unless a class column is present. The new vehicle
			// is created for the session's owner company, and CompanyId may be overridden later
			// from the dealership column.
			if(doVehicle == null) {
				VehicleClass vehicleClass = VehicleClass.Car;
				string colVehicleClass = null;
				if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VehicleClass))
					colVehicleClass = StringResource.ImportManagerCSV_VehicleClass;
				if(colVehicleClass != null)
				{
					string sVehicleClass = vehicle[colVehicleClass].ToString();
					// Enum.Parse is case-sensitive here and throws on any text that is not a
					// VehicleClass member name or number. An empty class cell in a present column
					// therefore aborts the row as well.
					vehicleClass = (VehicleClass)Enum.Parse(typeof(VehicleClass), sVehicleClass);
				}

				doVehicle = base.CurrentBRVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.Other, base.CurrentUserSession.OwnerCompanyId);

				// A new vehicle keeps the file's stock number only when it was positive. This lets
				// a later run's SelectVehicle(remoteId) find the same vehicle and update it
				// instead of creating another.
				if(remoteId > 0)
					doVehicle.StockNo = remoteId;
			}

			// Company
			string colCompanyRef = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_DealershipReferenceNo))
				colCompanyRef = StringResource.ImportManagerCSV_DealershipReferenceNo;
			if(colCompanyRef != null) {
				string reference = vehicle[colCompanyRef].ToString();
				// The dealership is chosen as the first item from SelectDealershipsAdmin whose
				// Reference equals the cell text, compared case-insensitively. The whole chain
				// runs in one expression, so the Id is read directly from whatever GetFirstItem
				// returns.
				doVehicle.CompanyId = base.CurrentBRCompany.SelectDealershipsAdmin().GetFirstItem<DOContactBase>(item => item.Reference.Equals(reference, StringComparison.InvariantCultureIgnoreCase)).Id;
			}

			// Vehicle Status
			string colVehicleStatus = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VehicleStatus))
				colVehicleStatus = StringResource.ImportManagerCSV_VehicleStatus;
			if(colVehicleStatus != null) {
				string status = vehicle[colVehicleStatus].ToString();
				// A status cell matches a VehicleStatus lookup either by its display Name or by
				// the enum member name of item.Member, both compared case-insensitively. When
				// neither matches, vehicleStatus is null and the vehicle keeps its current status.
				var vehicleStatus = base.CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleStatus, Guid.Empty, false).GetFirstItem<DOLookupInternal>(item => item.Name.Equals(status, StringComparison.InvariantCultureIgnoreCase) || ((VehicleStatus)item.Member).ToString().Equals(status, StringComparison.InvariantCultureIgnoreCase));
				if(vehicleStatus != null)
					doVehicle.VehicleStatusId = vehicleStatus.Id;
			}

			// Vehicle Status Description
			string colVehicleStatusDescription = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VehicleStatusDescription))
				colVehicleStatusDescription = StringResource.ImportManagerCSV_VehicleStatusDescription;
			if(colVehicleStatusDescription != null) {
				doVehicle.VehicleStatusDesc = vehicle[colVehicleStatusDescription].ToString();
			}

			// Vin number
			string colVin = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VIN))
				colVin = StringResource.ImportManagerCSV_VIN;
			if(colVin != null) {
				doVehicle.VIN = vehicle[colVin].ToString();
			}

			// Engine number
			string colEngineNo = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_EngineNo))
				colEngineNo = StringResource.ImportManagerCSV_EngineNo;
			if(colEngineNo != null) {
				doVehicle.EngineNo = vehicle[colEngineNo].ToString();
			}

			// Chassis number
			string colChassisNo = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_ChassisNo))
				colChassisNo = StringResource.ImportManagerCSV_ChassisNo;
			if(colChassisNo != null) {
				doVehicle.ChassisNo = vehicle[colChassisNo].ToString();
			}

			// Body Style
			string colBodyStyle = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_BodyStyle))
				colBodyStyle = StringResource.ImportManagerCSV_BodyStyle;
			string bodyStyle = null;
			if(colBodyStyle != null) {
				bodyStyle = vehicle[colBodyStyle].ToString();
				// Whitespace-only body styles are skipped entirely. Two input spellings are first
				// rewritten to the texts used for selection, and only then is the lookup made. The
				// possibly rewritten bodyStyle is kept in scope, because the description parsing
				// below strips it out of the description text.
				if(bodyStyle.Trim().Length > 0) {
					if(bodyStyle.Equals(StringResource.ImportManagerCSV_BodyStyleStationWagon, StringComparison.InvariantCultureIgnoreCase))
						bodyStyle = StringResource.ImportManagerCSV_BodyStyleStationWagonForSelection;
					if(bodyStyle.Equals(StringResource.ImportManagerCSV_BodyStyleUtility, StringComparison.InvariantCultureIgnoreCase))
						bodyStyle = StringResource.ImportManagerCSV_BodyStyleTradeUtilityForSelection;
					DOLookupExternal lookup = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleBodyStyle, bodyStyle, true, true, null);
					doVehicle.BodyStyleId = lookup.Id;
					// A lookup with an empty Code is reported through SendMessage with the body
					// style text. The Id is still assigned to the vehicle on the line above either
					// way.
					if(lookup.Code.Length == 0) {
						this.SendMessage(String.Format(StringResource.ImportManagerCSVLookupMessageBodyStyle, bodyStyle));
					}
				}
			}

			// Manufacturer Year
			string colManuYear = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_ManufactureYear))
				colManuYear = StringResource.ImportManagerCSV_ManufactureYear;
			if(colManuYear != null) {
				string manuYear = vehicle[colManuYear].ToString();
				if(!string.IsNullOrEmpty(manuYear)) {
					// The year columns accept plain integers only. An empty cell is skipped, and
					// any other non-numeric text throws and stops the row. The same rule applies
					// to the registration year and the local registration year below.
					doVehicle.ManuYear = Int32.Parse(manuYear);
				}
			}

			// Registration Year
			string colRegistYear = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_RegistrationYear))
				colRegistYear = StringResource.ImportManagerCSV_RegistrationYear;
			if(colRegistYear != null) {
				string registYear = vehicle[colRegistYear].ToString();
				if(!string.IsNullOrEmpty(registYear)) {
					doVehicle.RegYear = Int32.Parse(registYear);
				}
			}

			// Registration Local Year
			string colRegistLocalYear = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_RegistrationLocalYear))
				colRegistLocalYear = StringResource.ImportManagerCSV_RegistrationLocalYear;
			if(colRegistLocalYear != null) {
				string registLocalYear = vehicle[colRegistLocalYear].ToString();
				if(!string.IsNullOrEmpty(registLocalYear)) {
					doVehicle.RegYearLocal = Int32.Parse(registLocalYear);
				}
			}

			// Manufacturer, Model and Variant
			string manufac = string.Empty;
			string model = string.Empty;
			string variant = string.Empty;
			string colComLabel = null;
			// When a description column exists, its text is split on spaces into manufacturer,
			// model and variant words. The body style found earlier is removed first, so it does
			// not end up inside the variant. Words after the third are collected as the remainder.
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VehicleDescription))
				colComLabel = StringResource.ImportManagerCSV_VehicleDescription;
			if(colComLabel != null)
			{
				string parseName = vehicle[colComLabel].ToString();
				if(!string.IsNullOrEmpty(bodyStyle))
				{
					parseName = parseName.Replace(bodyStyle, string.Empty);
				}
				string[] items = parseName.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				manufac = items.Length > 0 ? items[0] : string.Empty;
				model = items.Length > 1 ? items[1] : string.Empty;
				variant = items.Length > 2 ? items[2] : string.Empty;
				string remainder = items.Length > 3 ? items[3] : string.Empty;
				// The remainder becomes everything from the fourth word to the end, not just that
				// word. For example, with "Ford Falcon XR6 Turbo Ute" the search starts at index
				// 4+6+3=13, finds "Turbo" at 16, and gives "Turbo Ute". The start index ignores
				// the spaces, so it always lies at or before the fourth word.
				if(remainder.Length > 0)
					remainder = parseName.Substring(parseName.IndexOf(remainder, manufac.Length + model.Length + variant.Length));
				// When the model word equals ImportManagerCSV_ModelText1, the following word is
				// treated as part of the model. The model becomes model + space + variant, and the
				// remainder moves up into the variant. For example, words M, T1, V, R1 R2 give
				// model "T1 V" and variant "R1 R2".
				if(model.Equals(StringResource.ImportManagerCSV_ModelText1, StringComparison.InvariantCultureIgnoreCase))
				{
					model = model + StringResource.ImportManagerCSV_Space + variant;
					variant = remainder;
					remainder = String.Empty;
				}
				// Any remainder that is still left is appended to the variant. This ensures no
				// trailing words of the description are lost when the model rule above did not
				// apply.
				if(remainder.Length > 0)
				{
					variant = variant + StringResource.ImportManagerCSV_Space + remainder;
					remainder = String.Empty;
				}
				manufac = manufac.Trim();
				model = model.Trim();
				variant = variant.Trim();
			}

			// Manufacturer
			string colManu = null;
			// Explicit manufacturer, model and variant columns are read after the description
			// parsing and overwrite its results. A file may therefore supply the description, the
			// separate columns, or both, and the separate columns win. These values are not
			// trimmed, although the checks below test the trimmed length.
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Manufacturer))
				colManu = StringResource.ImportManagerCSV_Manufacturer;
			if(colManu != null) {
				manufac = vehicle[colManu].ToString();
			}

			// Model
			string colModel = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Model))
				colModel = StringResource.ImportManagerCSV_Model;
			if(colModel != null) {
				model = vehicle[colModel].ToString();
			}

			// Variant
			string colVariant = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Variant))
				colVariant = StringResource.ImportManagerCSV_Variant;
			if(colVariant != null) {
				variant = vehicle[colVariant].ToString();
			}

			// Manufactured, Model, Variant
			if(manufac.Trim().Length > 0) {
				DOLookupExternal manufacLookup = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer, manufac, true, true, null);
				doVehicle.ManuId = manufacLookup.Id;

				if(model.Trim().Length > 0) {
					DOLookupExternal modelLookup = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleModel, model, true, true, manufacLookup);
					doVehicle.ModelId = modelLookup.Id;

					if(variant.Trim().Length > 0) {
						DOLookupExternal variantLookup = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleVariant, variant, true, true, modelLookup);
						doVehicle.VariantId = variantLookup.Id;
					}
				}
			}

			// Variant Alt
			string colVariantAlt = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VariantAlt))
				colVariantAlt = StringResource.ImportManagerCSV_VariantAlt;
			if(colVariantAlt != null) {
				doVehicle.VariantAlt = vehicle[colVariantAlt].ToString();
			}

			// Fuel Type
			string colFuelType = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_FuelType))
				colFuelType = StringResource.ImportManagerCSV_FuelType;
			if(colFuelType != null) {
				string fuelType = vehicle[colFuelType].ToString();
				// The literal spelling "Diesol" is compared case-insensitively and replaced by the
				// ImportManagerCSV_FuelTypeDisesel resource before the lookup. Any other text,
				// including an empty cell, is passed to SelectLookupExternal as it stands.
				if(fuelType.Equals("Diesol", StringComparison.InvariantCultureIgnoreCase)) {
					fuelType = StringResource.ImportManagerCSV_FuelTypeDisesel;
				}

				DOLookupExternal lookup1 = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleFuelType, fuelType, true, true, null);
				doVehicle.FuelType1Id = lookup1.Id;
			}

			// Transmission
			string colTransmission = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Transmission))
				colTransmission = StringResource.ImportManagerCSV_Transmission;
			if(colTransmission != null) {
				string transmission = vehicle[colTransmission].ToString();
				if(transmission.Trim().Length > 0) {
					// The replacements run in this fixed order and each one works on the result of
					// the previous one. Reordering them changes which substrings are still present
					// for the equality checks and the transType tests that follow.
					transmission = transmission.Replace(StringResource.ImportManagerCSV_Automatic, StringResource.ImportManagerCSV_Auto);
					transmission = transmission.Replace(StringResource.ImportManagerCSV_AutomaticTransmission, StringResource.ImportManagerCSV_Auto);
					transmission = transmission.Replace(StringResource.ImportManagerCSV_Man, StringResource.ImportManagerCSV_Manual);
					if(transmission.Equals(StringResource.ImportManagerCSV_ManualTransmission, StringComparison.InvariantCultureIgnoreCase)) {
						transmission = StringResource.ImportManagerCSV_ManualTransmissionForSelection;
					} else if(transmission.Equals(StringResource.ImportManagerCSV_AutomaticTransmission, StringComparison.InvariantCultureIgnoreCase)) {
						transmission = StringResource.ImportManagerCSV_AutomaticTransmissionForSelection;
					}
					// transType takes the first category whose text is contained in the normalized
					// value, tested in the order Auto, Manual, CVT, DCT. For example, a value
					// containing both the Auto and Manual texts is classed as Auto. A value
					// containing none of them leaves transType empty.
					string transType = string.Empty;
					if(transmission.Contains(StringResource.ImportManagerCSV_Auto)) {
						transType = StringResource.ImportManagerCSV_Auto;
					} else if(transmission.Contains(StringResource.ImportManagerCSV_Manual)) { 
						transType = StringResource.ImportManagerCSV_Manual;
					} else if(transmission.Contains(StringResource.ImportManagerCSV_CVT)) {
						transType = StringResource.ImportManagerCSV_CVT;
					} else if(transmission.Contains(StringResource.ImportManagerCSV_DCT)) { 
						transType = StringResource.ImportManagerCSV_DCT;
					}

					// Unlike the other lookups in this method, this one is requested with its
					// fifth argument false. The category is then written into CustomField1, and
					// the lookup is saved through SaveLookupExternal before its Id is used. An
					// empty Code is reported with a message, as for body style.
					DOLookupExternal lookup2 = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleTransmission, transmission, true, false, null);
					lookup2.CustomField1 = transType;
					base.CurrentBREnvironment.SaveLookupExternal(null, lookup2);
					doVehicle.TransmissionId = lookup2.Id;
					if(lookup2.Code.Length == 0) {
						this.SendMessage(string.Format(StringResource.ImportManagerCSVLookupMessageBodyTransmission, transmission));
					}
				}
			}

			// Consignor Number
			string colConsignorNo = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_ConsignorNo))
				colConsignorNo = StringResource.ImportManagerCSV_ConsignorNo;
			if(colConsignorNo != null) {
				string consignorNo = vehicle[colConsignorNo].ToString();
				if(!string.IsNullOrEmpty(consignorNo))
				{
					// A non-empty consignor cell must be an integer, and it is stored as the
					// previous owner number. Any other text throws.
					doVehicle.PrevOwnerNo = Int32.Parse(consignorNo);
				}
			}

			// Ownership Type
			string colOwnershipType = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_OwnershipType))
				colOwnershipType = StringResource.ImportManagerCSV_OwnershipType;
			if(colOwnershipType != null) {
				string ownershipType = vehicle[colOwnershipType].ToString();
				// The ownership type is compared with ==, which is an exact and case-sensitive
				// ordinal match. Only the consignor value sets the previous owner type to the
				// PreviousOwner contact-type lookup, and every other value leaves it unchanged.
				if(ownershipType == StringResource.ImportManagerCSVOwnerShipType_Consignor)
					doVehicle.PrevOwnerTypeId = base.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.ContactType, (int)ContactType.PreviousOwner).Id;
			}

			// Wheel Compement
			string colWheelComp = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_WheelComp))
				colWheelComp = StringResource.ImportManagerCSV_WheelComp;
			if(colWheelComp != null) {
				string wheelComp = vehicle[colWheelComp].ToString();
				DOLookupExternal lookup = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleWheelComposition, wheelComp, true, true, null);
				doVehicle.WheelCompId = lookup.Id;
			}

			// Interior trim
			string colIntTrim = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_InteriorTrim))
				colIntTrim = StringResource.ImportManagerCSV_InteriorTrim;
			if(colIntTrim != null) {
				string intTrim = vehicle[colIntTrim].ToString();
				DOLookupExternal lookup = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleInteriorTrim, intTrim, true, true, null);
				doVehicle.IntTrimId = lookup.Id;
			}

			// Registration Number
			string colRegNo = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_RegistrationCode))
				colRegNo = StringResource.ImportManagerCSV_RegistrationCode;
			if(colRegNo != null) {
				string regNo = vehicle[colRegNo].ToString();
				// A non-blank registration number also marks the vehicle as locally registered and
				// then calls UpdateFuelSaver. The fuel saver columns further down run after this
				// call and edit the same fuel saver result.
				if(regNo.Trim().Length > 0) {
					doVehicle.RegNo = regNo;
					doVehicle.AdminFlagsRegisteredLocal = true;
					base.UpdateFuelSaver(doVehicle);
				}
			}

			// COF Expiry
			string colCOFExpiry = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_COFExpiry))
				colCOFExpiry = StringResource.ImportManagerCSV_COFExpiry;
			if(colCOFExpiry != null) {
				string cofExpiry = vehicle[colCOFExpiry].ToString();
				if(cofExpiry.Trim().Length > 0) {
					// DateTime.Parse uses the current culture and throws on text it cannot read. A
					// parsed year below 100 gets 2000 added. For example, year 25 becomes 2025.
					// The registration expiry below follows the same rule.
					doVehicle.COFExpiryDate = DateTime.Parse(cofExpiry);
					if(doVehicle.COFExpiryDate.Year < 100) {
						doVehicle.COFExpiryDate = doVehicle.COFExpiryDate.AddYears(2000);
					}
				}
			}

			// Rego Expiry
			string colRegoExpiry = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_RegistrationExpiry))
				colRegoExpiry = StringResource.ImportManagerCSV_RegistrationExpiry;
			if(colRegoExpiry != null) {
				string regoExpiry = vehicle[colRegoExpiry].ToString();
				if(regoExpiry.Trim().Length > 0) {
					doVehicle.RegExpiryDate = DateTime.Parse(regoExpiry);
					if(doVehicle.RegExpiryDate.Year < 100) {
						doVehicle.RegExpiryDate = doVehicle.RegExpiryDate.AddYears(2000);
					}
				}
			}

			// Drive
			string colDriveSys = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_DriveSystem))
				colDriveSys = StringResource.ImportManagerCSV_DriveSystem;
			if(colDriveSys != null) {
				string driveSys = vehicle[colDriveSys].ToString();
				DOLookupExternal lookup = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleDriveSystem, driveSys, true, true, null);
				doVehicle.DriveSystemId = lookup.Id;
			}

			// Odometer
			string colOdoReading = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_OdometerReading))
				colOdoReading = StringResource.ImportManagerCSV_OdometerReading;
			if(colOdoReading != null) {
				string odoReading = vehicle[colOdoReading].ToString();
				// Comma and distance unit texts are removed before parsing, in the order shown,
				// and the result is trimmed and must then be an integer. An empty result after
				// stripping adds no odometer entry.
				odoReading = odoReading.Replace(StringResource.ImportManagerCSV_TextCharacterSingleComma, string.Empty);
				odoReading = odoReading.Replace(StringResource.ImportManagerCSV_TextCharacterKM, string.Empty);
				odoReading = odoReading.Replace(StringResource.ImportManagerCSV_TextCharacterKms, string.Empty);
				if(!string.IsNullOrEmpty(odoReading)) {
					// Each reading creates a new odometer history entry, in kilometres, dated with
					// the environment's current date and time. The same values are copied onto the
					// vehicle's own odometer fields, and the status is set to the Accurrate
					// lookup.
					DOVehicleOdoHis odo = base.CurrentBRVehicle.CreateVehicleOdoHis(doVehicle);
					odo.OdoReading = Int32.Parse(odoReading.Trim());
					odo.OdoUnitId = base.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
					odo.OdoDate = base.CurrentBREnvironment.GetCurrentDateTime();

					doVehicle.VehicleOdometers.Add(odo);
					doVehicle.OdoReading = odo.OdoReading;
					doVehicle.OdoUnitId = odo.OdoUnitId;
					doVehicle.OdoDate = odo.OdoDate;
					doVehicle.OdoStatusId = base.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;
				}
			}

			// Engine Size
			string colEngineSize = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_EngineSize))
				colEngineSize = StringResource.ImportManagerCSV_EngineSize;
			if(colEngineSize != null) {
				string engineSize = vehicle[colEngineSize].ToString();
				engineSize = engineSize.Replace(StringResource.ImportManagerCSV_TextCharacterCC, string.Empty);
				engineSize = engineSize.Replace(StringResource.ImportManagerCSV_TextCharacterCCM, string.Empty);
				engineSize = engineSize.Replace(StringResource.ImportManagerCSV_TextWordCCM, string.Empty);
				engineSize = engineSize.Replace(StringResource.ImportManagerCSV_TextCharacterSingleComma, string.Empty);
				// After the unit texts and commas are removed, an empty string leaves EngineSize
				// unchanged. The unit id is still set to cubic centimetres whenever the column
				// exists, even if no size was read.
				if(engineSize.Length > 0) {
					doVehicle.EngineSize = Int32.Parse(engineSize.Trim());
				}
				doVehicle.EngineSizeUnitId = base.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;
			}

			// Vehicle Colour
			string colVehicleColour = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VehicleColour))
				colVehicleColour = StringResource.ImportManagerCSV_VehicleColour;
			if(colVehicleColour != null) {
				string vehicleColour = vehicle[colVehicleColour].ToString();
				string colour1 = null;
				string colour2 = null;
				// Split into two colours
				if(vehicleColour.Contains(StringResource.ImportManagerCSVVehicleColourSeperator)) {
					string[] colours = vehicleColour.Split(new string[] { StringResource.ImportManagerCSVVehicleColourSeperator }, StringSplitOptions.RemoveEmptyEntries);
					colour1 = colours.Length > 0 ? colours[0].Trim() : null;
					colour2 = colours.Length > 1 ? colours[1].Trim() : null;
				} else {
					colour1 = vehicleColour;
				}

				// Look for second colour
				string colSecondColour = null;
				if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_SecondColour))
					colSecondColour = StringResource.ImportManagerCSV_SecondColour;
				// A second-colour column overrides any second colour taken from the split above,
				// even when its cell is empty. An empty second colour is then skipped by the check
				// below.
				if(colSecondColour != null)
					colour2 = vehicle[colSecondColour].ToString();
				
				// First colour
				if(!string.IsNullOrEmpty(colour1)) {
					DOLookupExternal colourExt1 = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, colour1, true, true, null);
					doVehicle.ExtColor1Id = colourExt1.Id;
				}

				// second colour
				if(!string.IsNullOrEmpty(colour2)) {
					DOLookupExternal colourExt2 = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, colour2, true, true, null);
					doVehicle.ExtColor2Id = colourExt2.Id;
				}
			}

			// Interior colour
			string colIntColour = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_InteriorColour))
				colIntColour = StringResource.ImportManagerCSV_InteriorColour;
			if(colIntColour != null) {
				string intColour = vehicle[colIntColour].ToString();
				string colour = null;
				// The interior colour uses the same separator rule as the exterior colour, but
				// only the first part is kept. Only the first interior colour id is set.
				if(intColour.Contains(StringResource.ImportManagerCSVVehicleColourSeperator)) {
					string[] colours = intColour.Split(new string[] { StringResource.ImportManagerCSVVehicleColourSeperator }, StringSplitOptions.RemoveEmptyEntries);
					colour = colours.Length > 0 ? colours[0].Trim() : null;
				} else {
					colour = intColour;
				}
				if(!string.IsNullOrEmpty(colour)) {
					DOLookupExternal colourInExt = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorInterior, colour, true, true, null);
					doVehicle.IntColor1Id = colourInExt.Id;
				}
			}

			// GST Payable
			string colGST = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_GST))
				colGST = StringResource.ImportManagerCSV_GST;
			if(colGST != null) {
				// The currency sign and commas are stripped before Decimal.Parse, which reads the
				// decimal point invariantly and throws on any other leftover text. For example
				// "$12,995.50" is read as 12995.50. The other price columns below use the same cleaning.
				string gstPayable = vehicle[colGST].ToString().Trim();
				// Remove $
				gstPayable = gstPayable.Replace(StringResource.ImportManagerCSV_TextCharacteDollar, string.Empty);
				gstPayable = gstPayable.Replace(StringResource.ImportManagerCSV_TextCharacterSingleComma, string.Empty);
				if(!string.IsNullOrEmpty(gstPayable)) {
					// Each price section fetches today's tax rate and writes it to PriceTaxRate.
					// The last price column present therefore sets the rate the vehicle keeps.
					// CalculateTax receives the current tax amount as its final argument and is
					// applied to the amount marked tax-inclusive.
					decimal taxRate = base.GetTaxRate(DateTime.Today);
					doVehicle.PriceTaxRate = taxRate;
					doVehicle.Other2PriceAmount = Decimal.Parse(gstPayable, CultureInfo.InvariantCulture);
					doVehicle.Other2PriceTaxStatusEnum = TaxStatusEnum.Inclusive;
					doVehicle.Other2PriceTaxAmount = base.CurrentBREnvironment.CalculateTax(doVehicle.Other2PriceTaxStatusEnum, doVehicle.Other2PriceAmount, doVehicle.PriceTaxRate, doVehicle.Other2PriceTaxAmount);
				}
			}

			// Sale Price
			string colSalePrice = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_SalePrice))
				colSalePrice = StringResource.ImportManagerCSV_SalePrice;
			if(colSalePrice != null) {
				string salesPrice = vehicle[colSalePrice].ToString().Trim();
				// Remove $
				salesPrice = salesPrice.Replace(StringResource.ImportManagerCSV_TextCharacteDollar, string.Empty);
				salesPrice = salesPrice.Replace(StringResource.ImportManagerCSV_TextCharacterSingleComma, string.Empty);
				if(!string.IsNullOrEmpty(salesPrice)) {
					decimal taxRate = base.GetTaxRate(DateTime.Today);
					doVehicle.PriceTaxRate = taxRate;
					// After the currency sign and commas are removed, the NA text compared
					// case-insensitively marks the retail price as 0 and tax-exempt. The reserve
					// check below then compares against that 0.
					if(salesPrice.Trim().Equals(StringResource.ImportManagerCSV_NA, StringComparison.InvariantCultureIgnoreCase)) {
						doVehicle.RetailPriceAmount = 0;
						doVehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.Exempt;
						doVehicle.RetailPriceTaxAmount = 0;
					} else {
						doVehicle.RetailPriceAmount = Decimal.Parse(salesPrice, CultureInfo.InvariantCulture);
						doVehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.Inclusive;
						doVehicle.RetailPriceTaxAmount = base.CurrentBREnvironment.CalculateTax(doVehicle.RetailPriceTaxStatusEnum, doVehicle.RetailPriceAmount, doVehicle.PriceTaxRate, doVehicle.RetailPriceTaxAmount);
					}
				}
			}

			// Wholesale Buy Price
			string colWholesaleBuyPrice = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_WholesaleBuyPrice))
				colWholesaleBuyPrice = StringResource.ImportManagerCSV_WholesaleBuyPrice;
			if(colWholesaleBuyPrice != null) {
				string wholesaleBuyPrice = vehicle[colWholesaleBuyPrice].ToString().Trim();
				wholesaleBuyPrice = wholesaleBuyPrice.Replace(StringResource.ImportManagerCSV_TextCharacteDollar, string.Empty);
				wholesaleBuyPrice = wholesaleBuyPrice.Replace(StringResource.ImportManagerCSV_TextCharacterSingleComma, string.Empty);
				if(!string.IsNullOrEmpty(wholesaleBuyPrice)) {
					decimal taxRate = base.GetTaxRate(DateTime.Today);
					doVehicle.PriceTaxRate = taxRate;
					doVehicle.WholesalePriceAmount = Decimal.Parse(wholesaleBuyPrice, CultureInfo.InvariantCulture);
					doVehicle.WholesalePriceTaxStatusEnum = TaxStatusEnum.Inclusive;
					doVehicle.WholesalePriceTaxAmount = base.CurrentBREnvironment.CalculateTax(doVehicle.WholesalePriceTaxStatusEnum, doVehicle.WholesalePriceAmount, doVehicle.PriceTaxRate, doVehicle.WholesalePriceTaxAmount);
				}
			}

			// Wholesale Price
			string colOther1 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_WholesalePrice1))
				colOther1 = StringResource.ImportManagerCSV_WholesalePrice1;
			if(colOther1 != null) {
				string other1Price = vehicle[colOther1].ToString().Trim();
				other1Price = other1Price.Replace(StringResource.ImportManagerCSV_TextCharacteDollar, string.Empty);
				other1Price = other1Price.Replace(StringResource.ImportManagerCSV_TextCharacterSingleComma, string.Empty);
				if(!string.IsNullOrEmpty(other1Price)) {
					decimal taxRate = base.GetTaxRate(DateTime.Today);
					doVehicle.PriceTaxRate = taxRate;
					doVehicle.Other1PriceAmount = Decimal.Parse(other1Price, CultureInfo.InvariantCulture);
					doVehicle.Other1PriceTaxStatusEnum = TaxStatusEnum.Inclusive;
					doVehicle.Other1PriceTaxAmount = base.CurrentBREnvironment.CalculateTax(doVehicle.Other1PriceTaxStatusEnum, doVehicle.Other1PriceAmount, doVehicle.PriceTaxRate, doVehicle.Other1PriceTaxAmount);
				}
			}

			// Reserve
			string colReservePrice = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Reserve))
				colReservePrice = StringResource.ImportManagerCSV_Reserve;
			if(colReservePrice != null) {
				string reservePrice = vehicle[colReservePrice].ToString().Trim();
				reservePrice = reservePrice.Replace(StringResource.ImportManagerCSV_TextCharacteDollar, string.Empty);
				reservePrice = reservePrice.Replace(StringResource.ImportManagerCSV_TextCharacterSingleComma, string.Empty);
				if(!string.IsNullOrEmpty(reservePrice)) {
					decimal rPrice = Decimal.Parse(reservePrice, CultureInfo.InvariantCulture);
					// This compares against RetailPriceAmount, so the sale price section must stay
					// above it. Without a sale price column, the amount already on the vehicle is
					// compared. Example: retail 15000 and reserve 12000 give a start price of
					// 12000 and a reserve and buy-now price of 15000, with the auction export set
					// to the PribeLia spec. A reserve above retail only clears
					// AdminFlagsIncludeExport.
					if(doVehicle.RetailPriceAmount >= rPrice) {
						decimal taxRate = base.GetTaxRate(DateTime.Today);
						doVehicle.PriceTaxRate = taxRate;
						doVehicle.StartPriceAmount = rPrice;
						doVehicle.ReservePriceAmount = doVehicle.RetailPriceAmount;
						doVehicle.BuyNowPriceAmount = doVehicle.RetailPriceAmount;
						DOExportSpec exportSpec = base.CurrentBRInterface.SelectExportSpec(ExtenSpecKey.PribeLia);
						doVehicle.AuctionExportId = exportSpec.ExportSpecId;
					} else {
						doVehicle.AdminFlagsIncludeExport = false;
					}
				}
			}

			// Seating capacity
			string colSeats = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Seats))
				colSeats = StringResource.ImportManagerCSV_Seats;
			if(colSeats != null) {
				// The plus sign, the person sign and all spaces are removed. For example, "5 + "
				// becomes "5", which is parsed to 5 seats. Any other leftover text throws. The
				// doors column below follows the same rule.
				string seats = vehicle[colSeats].ToString();
				seats = seats.Replace(StringResource.ImportManagerCSV_TextCharacterPlus, string.Empty);
				seats = seats.Replace(StringResource.ImportManagerCSV_TextCharacterPersonSign, string.Empty);
				seats = seats.Replace(StringResource.ImportManagerCSV_Space, string.Empty);
				if(!string.IsNullOrEmpty(seats)) {
					doVehicle.SeatNo = Int32.Parse(seats);
				}
			}

			// Doors
			string colDoors = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Doors))
				colDoors = StringResource.ImportManagerCSV_Doors;
			if(colDoors != null) {
				string doors = vehicle[colDoors].ToString();
				doors = doors.Replace(StringResource.ImportManagerCSV_TextCharacterDoors, string.Empty);
				doors = doors.Replace(StringResource.ImportManagerCSV_Space, string.Empty);
				if(!string.IsNullOrEmpty(doors)) {
					doVehicle.DoorNo = Int32.Parse(doors);
				}
			}

			// Seat trim
			string colTrimSeat = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_SeatTrim))
				colTrimSeat = StringResource.ImportManagerCSV_SeatTrim;
			if(colTrimSeat != null) {
				string trimSeat = vehicle[colTrimSeat].ToString();
				DOLookupExternal trimSeatExt = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleSeatMaterial, trimSeat, true, true, null);
				doVehicle.SeatMaterialId = trimSeatExt.Id;
			}

			// Vessel name
			string colVesselName = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VesselName))
				colVesselName = StringResource.ImportManagerCSV_VesselName;
			if(colVesselName != null) {
				doVehicle.VesselName = vehicle[colVesselName].ToString();
			}

			// Voyage number
			string colVoyageNumber = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VoyageNumber))
				colVoyageNumber = StringResource.ImportManagerCSV_VoyageNumber;
			if(colVoyageNumber != null) {
				doVehicle.VoyageName = vehicle[colVoyageNumber].ToString();
			}

			// Port arrival date
			string colPortArrivalDate = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_PortArrivalDate))
				colPortArrivalDate = StringResource.ImportManagerCSV_PortArrivalDate;
			if(colPortArrivalDate != null) {
				doVehicle.PortArrivalDate = base.GetDateTime(vehicle, colPortArrivalDate);
			}

			// Vessel sailing date
			string colVesselSailingDate = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_VesselSailingDate))
				colVesselSailingDate = StringResource.ImportManagerCSV_VesselSailingDate;
			if(colVesselSailingDate != null) {
				doVehicle.VesselDepartDate = base.GetDateTime(vehicle, colVesselSailingDate);
			}

			// Yard arrival date
			string colYardArrivalDate = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_YardArrivalDate))
				colYardArrivalDate = StringResource.ImportManagerCSV_YardArrivalDate;
			if(colYardArrivalDate != null) {
				doVehicle.YardArrivalDate = base.GetDateTime(vehicle, colYardArrivalDate);
			}

			// Full description
			string colFullDescription = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_FullDesc))
				colFullDescription = StringResource.ImportManagerCSV_FullDesc;
			if(colFullDescription != null) {
				doVehicle.Name = vehicle[colFullDescription].ToString();
			}

			// Short description
			string colShortDescription = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSVShortDesc))
				colShortDescription = StringResource.ImportManagerCSVShortDesc;
			if(colShortDescription != null) {
				doVehicle.ShortDesc = vehicle[colShortDescription].ToString();
			}

			// Comment / description
			string colCommentDescription = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSVComment_Description))
				colCommentDescription = StringResource.ImportManagerCSVComment_Description;
			if(colCommentDescription != null) {
				doVehicle.Description = vehicle[colCommentDescription].ToString();
				// The HTML line break, the Windows line break and the other line break texts are
				// each replaced in turn with Environment.NewLine. This keeps line breaks in the
				// description consistent on the platform.
				doVehicle.Description = doVehicle.Description.Replace(StringResource.ImportManagerCSVComment_NewLineTextHtml, Environment.NewLine).Replace(StringResource.ImportManagerCSVComment_NewLineWindow, Environment.NewLine).Replace(StringResource.ImportManagerCSVComment_NewLineTextOther, Environment.NewLine);
			}

			// Country imported from
			string colURLCntryOri = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSVURLCountryOrigin))
				colURLCntryOri = StringResource.ImportManagerCSVURLCountryOrigin;
			if(colURLCntryOri != null) {
				string country = vehicle[colURLCntryOri].ToString();
				if(country.Trim().Length > 0) {
					// A non-blank country name is resolved through SelectCountry, and its Id is
					// stored as the country the vehicle came from.
					DOCountry cOut = this.SelectCountry(country);
					doVehicle.PrevCountryId = cOut.Id;
				}
			}

			// Tubo
			string colTurbo = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Turbo))
				colTurbo = StringResource.ImportManagerCSV_Turbo;
			if(colTurbo != null) {
				string sTurbo = vehicle[colTurbo].ToString();
				if(sTurbo.Trim().Length > 0) {
					DOLookupExternal sTurboExt = this.SelectLookupExternal(doVehicle.VehicleClass, LookupExternalCollection.VehicleTurbo, sTurbo, true, true, null);
					doVehicle.TurboId = sTurboExt.Id;
				}
			}

			// Airbag no
			string colARNo = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AirbagNo))
				colARNo = StringResource.ImportManagerCSV_AirbagNo;
			if(colARNo != null) {
				string sARNo = vehicle[colARNo].ToString();
				if(!string.IsNullOrEmpty(sARNo)) {
					doVehicle.AirbagNo = Int32.Parse(sARNo);
				}
			}

			// Damage check
			string colDamaged = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_IsDamaged))
				colDamaged = StringResource.ImportManagerCSV_IsDamaged;
			if(colDamaged != null) {
				string sDamaged = vehicle[colDamaged].ToString();
				// These flag columns are true whenever the cell has any non-blank text, so "No"
				// also sets the flag. A blank cell leaves the flag as it was and never clears it.
				// Damaged, rebuilt, road user charges and security interest all follow this rule.
				if(sDamaged.Trim().Length > 0) {
					doVehicle.PurchaseFlagsImportedAsDamaged = true;
				}
			}

			// Rebuilt
			string colRebuilt = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_IsRebuilt))
				colRebuilt = StringResource.ImportManagerCSV_IsRebuilt;
			if(colRebuilt != null) {
				string sRebuilt = vehicle[colRebuilt].ToString();
				if(sRebuilt.Trim().Length > 0) {
					doVehicle.AdminFlagsReRegisteredLocal = true;
				}
			}

			// Road Use Chargable
			string colRoadChargable = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSVRoadUseChargable))
				colRoadChargable = StringResource.ImportManagerCSVRoadUseChargable;
			if(colRoadChargable != null) {
				string sRoadChargable = vehicle[colRoadChargable].ToString();
				if(sRoadChargable.Trim().Length > 0) {
					doVehicle.AdminFlagsRoadUserChargesApply = true;
				}
			}

			// Security interest
			string colSecurityInt = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_SecurityInterest))
				colSecurityInt = StringResource.ImportManagerCSV_SecurityInterest;
			if(colSecurityInt != null) {
				string sSecurityInt = vehicle[colSecurityInt].ToString();
				if(sSecurityInt.Trim().Length > 0) {
					doVehicle.PurchaseFlagsHasSecurityInterest = true;
				}
			}

			// Fuel saver rating
			string colFuelRating = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_FuelSaverRating))
				colFuelRating = StringResource.ImportManagerCSV_FuelSaverRating;
			if(colFuelRating != null) {
				string sFuelRating = vehicle[colFuelRating].ToString();
				if(!string.IsNullOrEmpty(sFuelRating)) {
					// Each fuel saver field is changed on the object from GetFuelSaverResult and
					// written back with SetFuelSaverResult. Decimal.Parse here has no culture
					// argument, so the number format follows the current culture, unlike the price
					// columns, which parse invariantly.
					DOFuelSaverResult fuelSaver3 = doVehicle.GetFuelSaverResult();
					fuelSaver3.FuelRating = Decimal.Parse(sFuelRating);
					doVehicle.SetFuelSaverResult(fuelSaver3);
				}
			}

			// Fuel saver cost
			string colFuelCost = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_FuelSaverCost))
				colFuelCost = StringResource.ImportManagerCSV_FuelSaverCost;
			if(colFuelCost != null) {
				string sFuelCost = vehicle[colFuelCost].ToString();
				if(!string.IsNullOrEmpty(sFuelCost)) {
					DOFuelSaverResult fuelSaver4 = doVehicle.GetFuelSaverResult();
					fuelSaver4.YearlyCost = Decimal.Parse(sFuelCost);
					doVehicle.SetFuelSaverResult(fuelSaver4);
				}
			}

			// Fuel saver consumption
			string colFuelConsumption = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_FuelSaverConsumption))
				colFuelConsumption = StringResource.ImportManagerCSV_FuelSaverConsumption;
			if(colFuelConsumption != null) {
				string sFuelConsumption = vehicle[colFuelConsumption].ToString();
				if(!string.IsNullOrEmpty(sFuelConsumption)) {
					DOFuelSaverResult fuelSaver2 = doVehicle.GetFuelSaverResult();
					fuelSaver2.FuelConsumption = Decimal.Parse(sFuelConsumption);
					doVehicle.SetFuelSaverResult(fuelSaver2);
				}
			}

			// Fuel saver explanation
			string colFuelExplain = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_FuelSaverExplanation))
				colFuelExplain = StringResource.ImportManagerCSV_FuelSaverExplanation;
			if(colFuelExplain != null) {
				string sFuelExplain = vehicle[colFuelExplain].ToString();
				if(!string.IsNullOrEmpty(sFuelExplain)) {
					DOFuelSaverResult fuelSaver1 = doVehicle.GetFuelSaverResult();
					fuelSaver1.Explanation = sFuelExplain;
					doVehicle.SetFuelSaverResult(fuelSaver1);
				}
			}

			// Custom Field 1
			string colCustomField1 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField1))
				colCustomField1 = StringResource.ImportManagerCSV_AdditionalField1;
			if(colCustomField1 != null) {
				doVehicle.CustomField1 = vehicle[colCustomField1].ToString();
			}

			// Custom Field 2
			string colCustomField2 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField2))
				colCustomField2 = StringResource.ImportManagerCSV_AdditionalField2;
			if(colCustomField2 != null) {
				doVehicle.CustomField2 = vehicle[colCustomField2].ToString();
			}

			// Custom Field 3
			string colCustomField3 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField3))
				colCustomField3 = StringResource.ImportManagerCSV_AdditionalField3;
			if(colCustomField3 != null) {
				doVehicle.CustomField3 = vehicle[colCustomField3].ToString();
			}

			// Custom Field 4
			string colCustomField4 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField4))
				colCustomField4 = StringResource.ImportManagerCSV_AdditionalField4;
			if(colCustomField4 != null) {
				doVehicle.CustomField4 = vehicle[colCustomField4].ToString();
			}

			// Custom Field 5
			string colCustomField5 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField5))
				colCustomField5 = StringResource.ImportManagerCSV_AdditionalField5;
			if(colCustomField5 != null) {
				doVehicle.CustomField5 = vehicle[colCustomField5].ToString();
			}

			// Custom Field 6
			string colCustomField6 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField6))
				colCustomField6 = StringResource.ImportManagerCSV_AdditionalField6;
			if(colCustomField6 != null) {
				doVehicle.CustomField6 = vehicle[colCustomField6].ToString();
			}

			// Custom Field 7
			string colCustomField7 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField7))
				colCustomField7 = StringResource.ImportManagerCSV_AdditionalField7;
			if(colCustomField7 != null) {
				doVehicle.CustomField7 = vehicle[colCustomField7].ToString();
			}

			// Custom Field 8
			string colCustomField8 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField8))
				colCustomField8 = StringResource.ImportManagerCSV_AdditionalField8;
			if(colCustomField8 != null) {
				doVehicle.CustomField8 = vehicle[colCustomField8].ToString();
			}

			// Custom Field 9
			string colCustomField9 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField9))
				colCustomField9 = StringResource.ImportManagerCSV_AdditionalField9;
			if(colCustomField9 != null) {
				doVehicle.CustomField9 = vehicle[colCustomField9].ToString();
			}

			// Custom Field 10
			string colCustomField10 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField10))
				colCustomField10 = StringResource.ImportManagerCSV_AdditionalField10;
			if(colCustomField10 != null) {
				doVehicle.CustomField10 = vehicle[colCustomField10].ToString();
			}

			// Custom Field 11
			string colCustomField11 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField11))
				colCustomField11 = StringResource.ImportManagerCSV_AdditionalField11;
			if(colCustomField11 != null) {
				doVehicle.CustomField11 = vehicle[colCustomField11].ToString();
			}

			// Custom Field 12
			string colCustomField12 = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AdditionalField12))
				colCustomField12 = StringResource.ImportManagerCSV_AdditionalField12;
			if(colCustomField12 != null) {
				doVehicle.CustomField12 = vehicle[colCustomField12].ToString();
			}

			// Pribelia ListingID
			string colPribeLiaListingId = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_PribeLiaListingId))
				colPribeLiaListingId = StringResource.ImportManagerCSV_PribeLiaListingId;
			if(colPribeLiaListingId != null) {
				string sPribeLiaListingId = vehicle[colPribeLiaListingId].ToString();
				if(!string.IsNullOrEmpty(sPribeLiaListingId)) {
					// The export attribute is created for the PribeLia export spec only when the
					// vehicle has none yet. The listing id must parse as a 64-bit integer. The
					// attribute is saved separately after SaveVehicle at the end of the method.
					if(doVehicle.ExportAttribute == null) {
						DOExportSpec exportSpec = CurrentBRInterface.SelectExportSpec(ExtenSpecKey.PribeLia);
						doVehicle.ExportAttribute = CurrentBRVehicle.CreateVehicleAtribute(doVehicle, VehicleAttributeType.ExportSetting, exportSpec.ExportSpecId);
					}
					doVehicle.ExportAttribute.PribeLiaListingId = Int64.Parse(sPribeLiaListingId);
				}
			}

			// Convert Vehicle Features
			string colVehicleFeatures = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManager_VehicleFeatures))
				colVehicleFeatures = StringResource.ImportManager_VehicleFeatures;
			if(colVehicleFeatures != null) {
				string sVehicleFeatures = vehicle[colVehicleFeatures].ToString();
				// The raw feature text is passed unchanged to ApplyVehilceFeatures, which works
				// out the features from it.
				ApplyVehilceFeatures(doVehicle, sVehicleFeatures);
			}

			// Images exist
			string colImagFiles = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSVImageFiles))
				colImagFiles = StringResource.ImportManagerCSVImageFiles;
			if(colImagFiles != null) {
				// Create helper object
				ImageHelper imageHelper = new ImageHelper();

				// Create default config image properties
				DOConfigImage configImage = this.CurrentBREnvironment.SelectConfigImage();
				
				// Create FileRetriever
				GenericFileRetriever fileRetriever = new GenericFileRetriever(base.CurrentBREnvironment.SelectConfigGeneral());

				// Get up to 21 images (1st default, others as swatches)
				for(int j = 0; j <= 20; j++) {
					// The raw cell is re-read on every pass, so each derived name starts from the
					// original text rather than from the previous pass's result. Pass 0 imports
					// the name as given, and an empty cell makes all 21 passes do nothing.
					string fileName = vehicle[colImagFiles].ToString();
					if(!string.IsNullOrEmpty(fileName)) {
						if(j > 0) {
							// For j above 0, the name is cut at the ImportManagerViewNameImage
							// text and given the swatch ending. If that text is missing, no swatch
							// names are derived and only the main image is imported.
							int viewIndex = fileName.IndexOf(StringResource.ImportManagerViewNameImage);
							if(viewIndex < 0)
								break;
							fileName = fileName.Substring(0, viewIndex) + StringResource.ImportManagerextSwatch;
						}
						// Swatch numbering starts at pass 2. ImportManagerSwatchNumBefor is
						// replaced by ImportManagerSwatchNumAfor formatted with j. For example,
						// passes 2 through 20 derive 19 numbered names, while pass 1 uses the
						// unnumbered swatch name.
						if(j > 1) {
							fileName = fileName.Replace(StringResource.ImportManagerSwatchNumBefor, string.Format(StringResource.ImportManagerSwatchNumAfor, j));
						}
						// A derived name that equals the original cell text is skipped, so the
						// main image is not imported twice.
						if(j == 0 || fileName != vehicle[colImagFiles].ToString()) {
							// Before retrieval, the dot-folder and single-folder texts are
							// replaced with the double-slash text, so every name reaches the file
							// retriever in the same path form.
							fileName = fileName.Replace(StringResource.ImportManagerDotFolder, StringResource.ImportManagerDoubleSlatch);
							fileName = fileName.Replace(StringResource.ImportManagerSingleFolder, StringResource.ImportManagerDoubleSlatch);

							try {
								// Each image has its own try block. A file that cannot be
								// retrieved or decoded is skipped, and the vehicle import
								// continues with the next name.
								this.ImportVehicleImage(imageHelper, configImage, fileRetriever, doVehicle, fileName);
							} catch {
								// Skip image
							}
						}
					}
				}
			}
			
			// Images are separated by delimiter (20 Images max)
			string colImageSeperated = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_ImageSeperated))
				colImageSeperated = StringResource.ImportManagerCSV_ImageSeperated;
			if(colImageSeperated != null) {
				// Create helper object
				ImageHelper imageHelper = new ImageHelper();

				// Create default config image properties
				DOConfigImage configImage = this.CurrentBREnvironment.SelectConfigImage();

				// Create FileRetriever
				GenericFileRetriever fileRetriever = new GenericFileRetriever(base.CurrentBREnvironment.SelectConfigGeneral());

				// The cell is split on the comma resource, and empty parts are dropped. At most
				// the first 20 names are imported, in order. They are appended after any images
				// added by the previous column, which shifts their sequence numbers.
				string[] fileNames = vehicle[colImageSeperated].ToString().Split(new[] { StringResource.ImportManagerCSV_TextCharacterSingleComma }, StringSplitOptions.RemoveEmptyEntries);
				if(fileNames != null && fileNames.Length > 0) {
					for(int j = 0; j < 20 && j < fileNames.Length; j++) {
						string filename = fileNames[j];
						if(!string.IsNullOrEmpty(filename)) {
							try {
								this.ImportVehicleImage(imageHelper, configImage, fileRetriever, doVehicle, filename);
							} catch {
								// Skip image
							}
						}
					}
				}
			}

			// Arrival date
			string colArrivalDate = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_ArrivalDate))
				colArrivalDate = StringResource.ImportManagerCSV_ArrivalDate;
			if(colArrivalDate != null) {
				// The purchase date falls back to the environment's current date and time when the
				// cell cannot be read. The freight, levy and repair-cost sections below start from
				// this date.
				doVehicle.PurchaseDate = base.GetDateTime(vehicle, colArrivalDate, base.CurrentBREnvironment.GetCurrentDateTime());
			}

			// Inbound freight
			string colInboundFreight = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_InboundFreight))
				colInboundFreight = StringResource.ImportManagerCSV_InboundFreight;
			if(colInboundFreight != null) {
				// Freight defaults to the EUR currency, an exchange rate of 1, tax-inclusive
				// status, and no supplier or comment. Each of these is overridden when its own
				// column is present. The arrival date is read again here without the fallback
				// date.
				DateTime purchaseDate = doVehicle.PurchaseDate;
				string comment = string.Empty;
				string supplier = string.Empty;
				DOCurrency curency = base.CurrentBREnvironment.SelectCurrency("EUR");
				decimal amount = base.GetDecimal(vehicle, StringResource.ImportManagerCSV_InboundFreight);
				TaxStatusEnum taxStatus = TaxStatusEnum.Inclusive;
				decimal exchangerate = 1;
				if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_ArrivalDate))
					purchaseDate = base.GetDateTime(vehicle, StringResource.ImportManagerCSV_ArrivalDate);
				if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_InvoiceSupplier))
					supplier = base.GetString(vehicle, StringResource.ImportManagerCSV_InvoiceSupplier).Trim();
				if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_FreightComment))
					comment = base.GetString(vehicle, StringResource.ImportManagerCSV_FreightComment);
				if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_Currency))
					curency = base.CurrentBREnvironment.SelectCurrency(vehicle[StringResource.ImportManagerCSV_Currency].ToString());
				if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_ExchangeRate))
					exchangerate = base.GetDecimal(vehicle, StringResource.ImportManagerCSV_ExchangeRate);
				// An exchange rate of 0 skips building the freight expense. CalculateImportTax
				// still runs afterwards in both cases.
				if(exchangerate != 0) {
					// Add inbound freight
					DOVehicleExp inboundFright = doVehicle.GetVehicleExpense(VehicleExpenseType.ImportFreight);
					base.BuildVehicleExpense(inboundFright, purchaseDate, amount, taxStatus, curency.CurrencyId, exchangerate);
					inboundFright.DealershipId = doVehicle.CompanyId;
					inboundFright.Reference = comment;
					if(!String.IsNullOrEmpty(supplier)) {
						// The supplier name is resolved or created through SelectParty as a
						// company, and its Id is set on the freight expense.
						inboundFright.SupplierId = SelectParty(true, true, supplier, string.Empty, SalesStatus.None, true, true).Id;
					}

				}
				base.CurrentBRVehicle.CalculateImportTax(doVehicle);
			}

			// Auction Levy
			string colAuctionLevy = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AuctionLevy))
				colAuctionLevy = StringResource.ImportManagerCSV_AuctionLevy;
			if(colAuctionLevy != null) {
				DateTime purchaseDate = doVehicle.PurchaseDate;
				DOCurrency curency = base.CurrentBREnvironment.SelectCurrency("EUR");
				decimal amount = base.GetDecimal(vehicle, StringResource.ImportManagerCSV_AuctionLevy);
				TaxStatusEnum taxStatus = TaxStatusEnum.Inclusive;
				decimal exchangerate = 1;

				// The levy is always in EUR at rate 1, and it is only recorded when the amount is
				// non-zero. It is obtained through GetVehicleExpense by type, like freight, and
				// import tax is recalculated whether or not the levy was added.
				if(amount != 0) {
					// Add Auction levy
					DOVehicleExp auctionLevy = doVehicle.GetVehicleExpense(VehicleExpenseType.Auction);
					base.BuildVehicleExpense(auctionLevy, purchaseDate, amount, taxStatus, curency.CurrencyId, exchangerate);
					auctionLevy.DealershipId = doVehicle.CompanyId;
				}
				base.CurrentBRVehicle.CalculateImportTax(doVehicle);
			}

			// Aggregated Grade100
			string colAggregatedGrade = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_AggregatedGradeUS))
				colAggregatedGrade = StringResource.ImportManagerCSV_AggregatedGradeUS;
			if(colAggregatedGrade != null) {
				doVehicle.AuctionGrade = vehicle[colAggregatedGrade].ToString();
			}

			// GVM (Gross Vehicle Mass)
			string colGVM = null;
			if(vehicle.Table.Columns.Contains(StringResource.ImportManagerCSV_MaxPayload))
				colGVM = StringResource.ImportManagerCSV_MaxPayload;
			if(colGVM != null) {
				doVehicle.GVM = base.GetInt(vehicle, StringResource.ImportManagerCSV_MaxPayload);
			}

			// Repair cost
			for(int rCount = 0; rCount < 10; rCount++) {
				string colRepairCostComment = null;
				string colRepairCostAmount = null;

				string commentCol = string.Format(StringResource.ImportManagerCSV_RepairCostComment, rCount);
				string costCol = string.Format(StringResource.ImportManagerCSV_RepairCostAmount, rCount);
				if(vehicle.Table.Columns.Contains(commentCol) && vehicle.Table.Columns.Contains(costCol)) {
					colRepairCostComment = commentCol;
					colRepairCostAmount = costCol;
				}
				if(colRepairCostComment != null && colRepairCostAmount != null) {
					DateTime purchaseDate = doVehicle.PurchaseDate;
					DOCurrency curency = base.SelectLocalCurrency();
					string comment = base.GetString(vehicle, colRepairCostComment);
					decimal amount = base.GetDecimal(vehicle, colRepairCostAmount);
					if(amount != 0) {
						// Add cost price
						DOVehicleExp costPrice = base.CurrentBRVehicle.CreateVehicleExpense(doVehicle, VehicleExpenseType.StandardExpense);
						BuildVehicleExpense(costPrice, purchaseDate, amount, TaxStatusEnum.Inclusive, curency.CurrencyId, 1);
						// Repair expenses are created fresh and added to VehicleExpenses in local
						// currency at rate 1. They are booked to the import spec's target
						// dealership, not to the vehicle's CompanyId as freight and levy are.
						costPrice.DealershipId = ImportSpec.TargetDealership.ContactId;
						costPrice.Reference = comment;
						doVehicle.VehicleExpenses.Add(costPrice);
					}
				}
			}
			
			// Auction info
			string comAuctionInfo = this.AppendColumns(vehicle, StringResource.ImportManagerCSV_AuctionInfo);
			// The text is appended with += to the existing comment. On a vehicle that already
			// existed, the new text is added after the comment it already had. PurchaseDesc below
			// is appended the same way.
			if(comAuctionInfo.Length > 0) {
				doVehicle.Comment += comAuctionInfo;
			}

			// Purchase Desc
			string comPurchaseDesc = this.AppendColumns(vehicle, StringResource.ImportManagerCSV_PurchaseDesc);
			if(comPurchaseDesc.Length > 0) {
				doVehicle.PurchaseDesc += comPurchaseDesc;
			}

			// Update vehicle in database
			base.CurrentBRVehicle.SaveVehicle(null, doVehicle);
			// The export attribute is saved only after the vehicle itself, once the vehicle has
			// been stored.
			if(doVehicle.ExportAttribute != null)
				base.CurrentBRVehicle.SaveVehicleAttribute(null, doVehicle.ExportAttribute);

			return doVehicle;
		}

		/// <summary>
		/// Builds one image attachment from raw bytes: a JPEG thumbnail plus a full image in the
		/// configured format, both sized from DOConfigImage. Its sequence and type come from how
		/// many images the vehicle already holds. Any retrieval or image error propagates to the
		/// caller's try block, which is why nothing is added to VehicleImages in that case.
		/// </summary>
		private void ImportVehicleImage(ImageHelper imageHelper, DOConfigImage configImage, GenericFileRetriever fileRetriever, DOVehicle doVehicle, string fileName)
		{
			// Create attachment
			DOVehicleAttachment vehicleImage = this.CurrentBRVehicle.CreateVehicleImage(doVehicle);
			// Get bytes
			byte[] bytes = fileRetriever.RetrieveBytes(fileName);

			// Thumb
			byte[] thumbBytes;
			// The thumbnail is always saved as JPEG at the configured default thumbnail width and
			// height. Both the bitmap and the stream are disposed once their bytes are copied.
			using(Bitmap thumbImage = imageHelper.CreateThumbnail(bytes, new Size(configImage.DefThumbWidth, configImage.DefThumbHeight)))
			using(MemoryStream thumbStream = new MemoryStream()) {
				thumbImage.Save(thumbStream, System.Drawing.Imaging.ImageFormat.Jpeg);
				thumbBytes = new byte[thumbStream.Length];
				// Save leaves the stream positioned at its end, so it is rewound before Read.
				// Otherwise the copy would read no bytes. The same step is repeated for the full
				// image.
				thumbStream.Position = 0;
				thumbStream.Read(thumbBytes, 0, (int)thumbStream.Length);
			}
			vehicleImage.Attachment = thumbBytes;

			// Full image
			imageHelper.BuildImage(bytes);
			byte[] fullBytes;
			using(Bitmap fullImage = imageHelper.CreateThumbnail(bytes, new Size(configImage.DefFullWidth, configImage.DefFullHeight)))
			using(MemoryStream fullStream = new MemoryStream()) {
				// The full image is produced at the configured full size. It is saved in the
				// format given by DefImageFormat, passed to ImageFormat's constructor. The file
				// name then keeps the source base name with DefImageExt appended, for example
				// "car1.png" with the configured extension.
				fullImage.Save(fullStream, new System.Drawing.Imaging.ImageFormat(configImage.DefImageFormat));
				fullBytes = new byte[fullStream.Length];
				fullStream.Position = 0;
				fullStream.Read(fullBytes, 0, (int)fullStream.Length);
			}
			vehicleImage.FullAttachment.Attachment = fullBytes;

			// Filename
			vehicleImage.FileName = Path.GetFileNameWithoutExtension(fileName) + configImage.DefImageExt;

			// Name
			vehicleImage.Name = vehicleImage.FileName;

			// Order
			vehicleImage.Sequence = doVehicle.VehicleImages.Count + 1;

			// AttachmentType
			if(vehicleImage.Sequence == 1) {
				// The sequence is the current image count plus 1. Only the vehicle's first image
				// becomes Primary, and every later one is a Swatch. For example, a vehicle that
				// already has 2 images gets sequence 3 and is typed as a swatch.
				vehicleImage.AttachmentType = AttachmentType.Primary;
			} else {
				vehicleImage.AttachmentType = AttachmentType.Swatch;
			}

			// Add to collection
			doVehicle.VehicleImages.Add(vehicleImage);
			doVehicle.VehicleImagesLoaded = true;
		}

		/// <summary>
		/// Collects every column whose name starts with the prefix, compared case-insensitively, in
		/// table column order. Each one becomes a line made of the column name minus the prefix,
		/// the SingleColon resource, the cell value and a newline. For example, prefix P with
		/// column "PGrade" holding "4" yields "Grade", the colon text, then "4". It returns an
		/// empty string when no column matches.
		/// </summary>
		private string AppendColumns(DataRow vehicle, string prefix)
		{
			string sRtn = string.Empty;
			// Look for additonal columns containing auction info
			foreach(DataColumn col in vehicle.Table.Columns) {
				// Look for column
				if(col.ColumnName.StartsWith(prefix, StringComparison.InvariantCultureIgnoreCase)) {
					sRtn += col.ColumnName.Substring(prefix.Length) + StringResource.SingleColon + vehicle[col] + System.Environment.NewLine;
				}
			}
			return sRtn;
		}

		public override void FinalizeVehicleImport()
		{
		}

		/// <summary>
		/// Sales are imported only when the sale date column exists. Every data row then counts as
		/// a potential sale, and ImportSale returns null for rows it cannot use.
		/// </summary>
		public override int GetSaleCount()
		{
			if(this.CSVDataTable.Columns.Contains(StringResource.ImportManagerCSV_SaleDate))
				return this.CSVDataTable.Rows.Count;
			else
				return 0;
		}

		/// <summary>
		/// Builds and saves one sale from row i against an existing vehicle. It returns null
		/// without saving when the stock number is 0 or no vehicle has that number. The customer is
		/// a person or a company depending on whether the contact address cell is blank. The sale
		/// price, an optional product line, payments and unmapped AdditionalInfo columns are then
		/// attached before SaveSale.
		/// </summary>
		public override DOSale ImportSale(int i)
		{
			DataRow sale = this.CSVDataTable.Rows[i];

			int transactionNo = base.GetInt(sale, StringResource.ImportManagerCSVTransactionNo);
			int stockNo = base.GetInt(sale, StringResource.ImportManagerCSV_RemoteId);
			if(stockNo == 0) {
				return null;
			}

			DOVehicle doSaleVehicle = base.CurrentBRVehicle.SelectVehicle(stockNo, true);
			if(doSaleVehicle == null) {
				this.SendMessage(String.Format(StringResource.ImportManagerCSVVehicleNotFoundMessage, stockNo));
				return null;
			}

			DOContactBase customer = null;
			// The text is lowered before ToTitleCase because ToTitleCase leaves all-capital words
			// unchanged. For example, "ALPHA BETA" becomes "Alpha Beta". The current thread's
			// culture decides the casing rules.
			TextInfo textInfo = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo;
			string title = textInfo.ToTitleCase((base.GetString(sale, StringResource.ImportSaleName).Trim()).ToLower());
			string conAddresses = textInfo.ToTitleCase((base.GetString(sale, StringResource.ImportManagerCSVContactAddress).Trim()).ToLower());
			// Import Customer
			if(string.IsNullOrEmpty(conAddresses)) {
				// The last word becomes the last name and all earlier words the first name. For
				// example, "Alpha Beta Gamma" gives first "Alpha Beta" and last "Gamma". A single
				// word gives only a last name, and an empty name gives empty strings for both.
				string[] nTitle = title.Split(new[] { StringResource.ImportManagerCSV_Space }, StringSplitOptions.RemoveEmptyEntries);
				string fName = nTitle.Length > 1 ? String.Join(StringResource.ImportManagerCSV_Space, nTitle, 0, nTitle.Length - 1) : string.Empty;
				string lName = nTitle.Length > 0 ? nTitle[nTitle.Length - 1] : string.Empty;
				DOContact contact = (DOContact)base.SelectParty(false, false, lName, fName, SalesStatus.None, true, false);
				contact.BirthDate = base.GetDateTime(sale, StringResource.ImportManagerCSV_BirthDate);
				string title2 = base.GetString(sale, StringResource.ImportManagerCSVContactTitle);
				if(!String.IsNullOrEmpty(title2)) {
					// Gender is set only when the title cell starts with the male or female
					// resource text, compared case-insensitively. The male test runs first, so a
					// title that starts with both texts is classed as male.
					if(title2.StartsWith(StringResource.ImportManagerCSVMale, StringComparison.InvariantCultureIgnoreCase)) {
						contact.Gender = Gender.Male;
					} else if(title2.StartsWith(StringResource.ImportManagerCSVFemale, StringComparison.InvariantCultureIgnoreCase)) {
						contact.Gender = Gender.Female;
					}
				}
				contact.PhysicalAddress1 = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalAddress1);
				contact.PhysicalSuburb = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalSuburb);
				contact.PhysicalPostCode = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalPostCode);
				string sPhyCity = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalCity);
				if(!String.IsNullOrEmpty(sPhyCity))
					contact.PhysicalCityId = SelectLookupExternal(VehicleClass.Unknown, LookupExternalCollection.LocationCity, sPhyCity, true, true, null).Id;
				contact.PostalAddress1 = base.GetString(sale, StringResource.ImportManagerCSVContactPostalAddress1);
				contact.PostalSuburb = base.GetString(sale, StringResource.ImportManagerCSVContactPostalSuburb);
				contact.PostalPostCode = base.GetString(sale, StringResource.ImportManagerCSVContactPostalPostCode);
				string sPostCity = base.GetString(sale, StringResource.ImportManagerCSVContactPostalCity);
				if(!String.IsNullOrEmpty(sPostCity))
					contact.PostalCityId = SelectLookupExternal(VehicleClass.Unknown, LookupExternalCollection.LocationCity, sPostCity, true, true, null).Id;
				// An empty postal address line marks the postal address as the same as the
				// physical address. The postal suburb and postcode are still copied from the row.
				if(contact.PostalAddress1.Length == 0) {
					contact.IsSameAddress = true;
				}

				contact.PrimaryEmail = base.GetString(sale, StringResource.ImportSaleEmail);
				contact.Phone = base.GetString(sale, StringResource.ImportSaleTelephone);
				contact.Mobile = base.GetString(sale, StringResource.ImportSaleMobilePhone);
				base.CurrentBRCompany.SaveContact(null, contact);
				customer = contact;
			}
			// Import Company
			else {
				// Here the contact address cell is split the same way to name the company's
				// contact person. The sale name cell from title names the company itself.
				string[] nCName = conAddresses.Split(new[] { StringResource.ImportManagerCSV_Space }, StringSplitOptions.RemoveEmptyEntries);
				string cName = nCName.Length > 1 ? String.Join(StringResource.ImportManagerCSV_Space, nCName, 0, nCName.Length - 1) : string.Empty;
				string consign = nCName.Length > 0 ? nCName[nCName.Length - 1] : string.Empty;
				DOContact cons = (DOContact)base.SelectParty(false, false, consign, cName, SalesStatus.None, true, false);
				cons.BirthDate = base.GetDateTime(sale, StringResource.ImportManagerCSV_BirthDate);
				cons.PhysicalAddress1 = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalAddress1);
				cons.PhysicalSuburb = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalSuburb);
				cons.PhysicalPostCode = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalPostCode);
				string physyCity = base.GetString(sale, StringResource.ImportManagerCSVContactPhysicalCity);
				if(!String.IsNullOrEmpty(physyCity))
					cons.PhysicalCityId = SelectLookupExternal(VehicleClass.Unknown, LookupExternalCollection.LocationCity, physyCity, true, true, null).Id;
				cons.PostalAddress1 = base.GetString(sale, StringResource.ImportManagerCSVContactPostalAddress1);
				cons.PostalSuburb = base.GetString(sale, StringResource.ImportManagerCSVContactPostalSuburb);
				cons.PostalPostCode = base.GetString(sale, StringResource.ImportManagerCSVContactPostalPostCode);
				string postalCity = base.GetString(sale, StringResource.ImportManagerCSVContactPostalCity);
				if(!String.IsNullOrEmpty(postalCity))
					cons.PostalCityId = SelectLookupExternal(VehicleClass.Unknown, LookupExternalCollection.LocationCity, postalCity, true, true, null).Id;
				if(cons.PostalAddress1.Length == 0) {
					cons.IsSameAddress = true;
				}

				cons.PrimaryEmail = base.GetString(sale, StringResource.ImportSaleEmail);
				cons.Phone = base.GetString(sale, StringResource.ImportSaleTelephone);
				cons.Mobile = base.GetString(sale, StringResource.ImportSaleMobilePhone);
				base.CurrentBRCompany.SaveContact(null, cons);

				DOContactBase company = SelectParty(true, false, title, string.Empty, SalesStatus.None, true, false);
				// These company columns are read with the DataRow indexer rather than GetString,
				// so they must all exist in the file. A missing one throws an ArgumentException
				// and aborts the sale.
				company.PhysicalAddress1 = sale[StringResource.ImportManagerCSVCompanyPhysicalAddress1].ToString();
				company.PostalAddress1 = sale[StringResource.ImportManagerCSVCompanyPostalaAddress1].ToString();
				company.PrimaryEmail = sale[StringResource.ImportManagerCSVCompanyPrimaryEmail].ToString();
				company.Phone = sale[StringResource.ImportManagerCSVCompanyPhone].ToString();
				company.Mobile = sale[StringResource.ImportManagerCSVCompanyMobile].ToString();
				company.AddEmployee(cons);
				base.CurrentBRCompany.SaveContactBase(null, company);
				customer = company;
			}
			
			// Create sale record
			DOSale doSale = base.CurrentBRTrade.CreateSale(SaleRecordType.Unknown);
			// The comment starts with the watermark formatted with the current local time. The
			// sale date keeps only the date part, and delivery starts on the same day.
			doSale.Comment = string.Format(StringResource.ImportManagerCSVSaleCommentWatermark, DateTime.Now);
			doSale.CompanyId = ImportSpec.TargetDealership.ContactId;
			doSale.SaleNo = transactionNo;
			doSale.SaleDate = base.GetDateTime(sale, StringResource.ImportManagerCSV_SaleDate).Date;
			doSale.DelStartDate = doSale.SaleDate;
			string referralMhdCol = base.GetString(sale, StringResource.ImportManagerCSVReferralMethod);
			if(!string.IsNullOrEmpty(referralMhdCol)) {
				doSale.ReferralMethodId = SelectLookupExternal(VehicleClass.Unknown, LookupExternalCollection.ReferralMethod, referralMhdCol, true, true, null).Id;
			}
			string salesPersonCol = base.GetString(sale, StringResource.ImportManagerCSVSalesPerson);
			if(!string.IsNullOrEmpty(salesPersonCol)) {
				DOContact salePerson = null;
				DOBaseCollection users = base.CurrentBRCompany.SelectUsersAdmin();
				// Sales people are matched by first name, case-insensitively. The loop does not
				// stop early, so when several users share that first name the last one in the
				// collection is used.
				foreach(DOContact user in users) {
					if(user.FirstName.Equals(salesPersonCol, StringComparison.InvariantCultureIgnoreCase)) {
						salePerson = user;
					}
				}
				// When no user matches, a new user contact is created under the target dealership.
				// Its city and country ids are set to empty, and the sales-person text is used as
				// both first name and reference.
				if(salePerson == null) {
					salePerson = CurrentBRCompany.CreateContact(ContactType.User);
					salePerson.PostalCityId = System.Guid.Empty;
					salePerson.PostalCountryId = System.Guid.Empty;
					salePerson.PhysicalCityId = System.Guid.Empty;
					salePerson.PhysicalCountryId = System.Guid.Empty;
					salePerson.Name = string.Empty;
					salePerson.FirstName = salesPersonCol;
					salePerson.Reference = salesPersonCol;
					salePerson.ParentId = ImportSpec.TargetDealership.ContactId;
					base.CurrentBRCompany.SaveContact(null, salePerson);

				}
				doSale.SalesPersonId = salePerson.Id;
			}

			// Sale vehicle
			DOSaleVehicle saleVehicle = base.CurrentBRTrade.CreateSaleVehicle(doSale, doSaleVehicle, SaleVehicleType.Sale);
			doSale.SaleVehicles.Add(saleVehicle);
			// The tax rate comes from the sale date, not today. The tax status is copied from the
			// vehicle's retail price status, so an exempt retail price makes the sale price exempt
			// too.
			decimal taxRate = base.GetTaxRate(doSale.SaleDate);
			saleVehicle.SalePriceTaxRate = taxRate;
			saleVehicle.SalePriceAmount = base.GetDecimal(sale, StringResource.ImportManagerCSVSalesPrice);
			saleVehicle.SalePriceTaxStatusEnum = doSaleVehicle.RetailPriceTaxStatusEnum;
			saleVehicle.SalePriceTaxAmount = base.CurrentBREnvironment.CalculateTax(saleVehicle.SalePriceTaxStatusEnum, saleVehicle.SalePriceAmount, saleVehicle.SalePriceTaxRate, saleVehicle.SalePriceTaxAmount);

			// Sale customer
			DOSaleCustomer saleCustomer = base.CurrentBRTrade.CreateSaleCustomer(doSale, customer);
			doSale.SaleCustomers.Add(saleCustomer);
			doSale.Payment1Amount = base.GetDecimal(sale, StringResource.ImportManagerCSVFinancePayment);
			// Receipted in full
			decimal others = base.GetDecimal(sale, StringResource.ImportManagerCSVFinanceOthers);
			// A non-zero "others" amount is recorded as a tax-inclusive line on the product whose
			// Reference equals the receipted-in-full resource. The product is created and saved
			// first if no such product exists, and when several match, the last one is used.
			if(others != decimal.Zero) {
				string productRef = StringResource.ImportManagerCSVReceiptedInFull;
				DOBaseCollection productCol = base.CurrentBRTrade.SelectProductsAdmin(ProductClass.General, ProductSubClass.None);
				DOProduct doProduct = null;
				foreach(DOProduct item in productCol) {
					if(item.Reference == productRef) {
						doProduct = item;
					}
				}

				if(doProduct == null) {
					doProduct = base.CurrentBRTrade.CreateProduct(ProductClass.General, ProductSubClass.None);
					doProduct.Reference = productRef;
					doProduct.Description = productRef;
					base.CurrentBRTrade.SaveProduct(null, doProduct);
				}

				if(doProduct != null)
				{
					DOSaleProduct saleProduct = base.CurrentBRTrade.CreateSaleProduct(doSale, doProduct);
					saleProduct.ProductId = doProduct.ProductId;
					saleProduct.Reference = doProduct.Reference;
					saleProduct.Description = doProduct.Description;
					saleProduct.SaleTaxRate = base.GetTaxRate(doSale.SaleDate);
					saleProduct.SaleAmount = others;
					saleProduct.SaleTaxStatusEnum = TaxStatusEnum.Inclusive;
					saleProduct.SaleTaxAmount = CurrentBREnvironment.CalculateTax(saleProduct.SaleTaxStatusEnum, saleProduct.SaleAmount, saleProduct.SaleTaxRate, saleProduct.SaleTaxAmount);

					doSale.SaleProducts.Add(saleProduct);
				}

				
			}

			// Sale payment
			string payCol = base.GetString(sale, StringResource.ImportManageCSVPaymentNo);
			if(!string.IsNullOrEmpty(payCol))
			{
				string exCol = base.GetString(sale, StringResource.ImportManagerCSVPaymentException);
				string payCommCol = base.GetString(sale, StringResource.ImportManagerCSVPaymentComment);
				DOSalePayment payment = base.CurrentBRTrade.CreateSalePayment(doSale);
				// The payment reference is the payment prefix resource, then the payment number
				// text, then the SingleCharacter resource. The comment stacks the watermark,
				// number, exception and comment texts, each on its own line.
				payment.Reference = StringResource.ImportManagerCSVPaymentRef + payCol + StringResource.SingleCharacter;
				payment.PaymentDate = doSale.SaleDate;
				payment.PaymentAmount = base.GetDecimal(sale, StringResource.ImportManagerCSVPaymentAmount);
				payment.Comment = string.Format(StringResource.ImportManagerCSVPaymentCommentWatermark, DateTime.Now) + Environment.NewLine + payCol + Environment.NewLine + exCol + Environment.NewLine
					  + payCommCol + Environment.NewLine;
				doSale.SalePayments.Add(payment);
			}

			// In AlwaysPay mode the sale summary is calculated in local currency. Any non-zero
			// outstanding amount, in either sign, is then settled with one extra payment of that
			// amount dated on the sale date.
			if(ImportSpec.MoneyOutstandingMode == ImportMoneyOutstandingMode.AlwaysPay) {
				base.CurrentBRTrade.CalculateSummary(doSale, base.SelectLocalCurrency(), doSaleVehicle.RetailPriceTaxStatusEnum);
				if(doSale.SummaryFinanceOutstandingAmount != decimal.Zero) {
					DOSalePayment paymentWO = base.CurrentBRTrade.CreateSalePayment(doSale);
					paymentWO.PaymentDate = doSale.SaleDate;
					paymentWO.PaymentAmount = doSale.SummaryFinanceOutstandingAmount;
					paymentWO.Comment = string.Format(StringResource.ImportManagerCSVPaymentCommentWatermark, DateTime.Now);
					doSale.SalePayments.Add(paymentWO);
				}
			}
			
			// Save sale in database
			doSale.Comment += StringResource.ImportManagerCSVAdditionalInfoComment + Environment.NewLine;
			doSale.Comment += StringResource.ImportManagerCSVAdditionalInfoNotImported + Environment.NewLine;
			// Every column whose name starts with the AdditionalInfo prefix is appended to the
			// sale comment, with the prefix text removed wherever it appears in the name. This
			// StartsWith test uses the default culture-sensitive, case-sensitive comparison.
			foreach(DataColumn column in this.CSVDataTable.Columns) {
				if(column.ColumnName.StartsWith(StringResource.ImportManagerCSVAdditionalInfo)) {
					doSale.Comment += String.Format(StringResource.ImportManagerCSVAdditionalInfoFormatComment, column.ColumnName.Replace(StringResource.ImportManagerCSVAdditionalInfo, string.Empty), sale[column.ColumnName].ToString().Trim());
				}
			}
			base.CurrentBRTrade.SaveSale(null, doSale);
			return doSale;
		}
		#endregion
	}
}
