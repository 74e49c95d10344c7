/*
 * Imports vehicle stock records from an XML file into vehicle business objects and saves each one.
 * The file is chosen from the import spec's source paths by a configured file name and is loaded
 * once by InitializeImport. Each ImportVehicle(i) call then takes the i-th node matched by the
 * configured vehicle XPath. It finds an existing vehicle by stock number or creates one, copies
 * each configured child element that is present (resolving lookups and normalising units, prices,
 * colours and images), and saves the vehicle. InitializeImport must run before GetVehicleCount or
 * ImportVehicle, and sales are not read from the XML.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Drawing;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessRules.Import;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Session;
using Welvorio.Utilities.Common.Text;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Import.ImportManagers
{
	/// <summary>
	/// XML-based import manager that fills DOVehicle objects from child elements of each vehicle
	/// node; every element path it reads comes from AppInfo.WelvorioSettings rather than from this
	/// class.
	/// </summary>
	public class ImportManagerXML : ImportManagerBase
	{
		/// <summary>
		/// Parsed import document, set by InitializeImport and read by GetVehicleCount and
		/// ImportVehicle; it stays null until InitializeImport runs.
		/// </summary>
		private XmlDocument FcmXmlDoc;

		#region Constructors

		/// <summary>
		/// Holds no state of its own; the session and import spec go to the base class, and the
		/// file is not located or read until InitializeImport.
		/// </summary>
		public ImportManagerXML(UserSessionContextBase userSession, DOImportSpec importSpec) : base(userSession, importSpec)
		{
		}

		#endregion

		/// <summary>
		/// Cached result of the source-path search behind XMLFileInfo; it is null until a matching
		/// path has been found.
		/// </summary>
		private FileInfo xmlFileInfo;

		/// <summary>
		/// Finds the XML file to import.
		/// </summary>
		/// <returns>The XML file to import.</returns>
		private FileInfo XMLFileInfo
		{
			get
			{
				// if we have not found the file yet, try to find it
				if (this.xmlFileInfo == null)
				{
					// Every path that contains the configured file name is assigned in turn, so
					// when several match, the last one wins. Once a match is found, later reads
					// return it without searching. When nothing matches, null is returned and the
					// search runs again on the next read.
					foreach (string filePath in this.ImportSpec.ImportSourceArray)
					{
						if (filePath.Contains(AppInfo.WelvorioSettings.DataExportXmlFileName))
						{
							this.xmlFileInfo = new FileInfo(filePath);
						}
					}
				}
				return this.xmlFileInfo;
			}
		}

		/// <summary>
		/// Loads an XML File as a document.
		/// </summary>
		/// <param name="file">The file</param>
		/// <returns>The document</returns>
		private XmlDocument LoadFileAsXMLDocument(FileInfo file)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs and entities referenced by the file are not fetched
			// while it loads.
			xmlDoc.XmlResolver = null;
			// The whole file is parsed into memory here; a null file makes file.FullName throw
			// before anything is read.
			xmlDoc.Load(file.FullName);
			return xmlDoc;
		}

		/// <summary>
		/// Final preparation before import begins.
		/// </summary>
		public override void InitializeImport()
		{
			// Must run before GetVehicleCount and ImportVehicle, which use FcmXmlDoc without a
			// null check. If no source path matched the configured name, XMLFileInfo is null and
			// loading fails at this point.
			this.FcmXmlDoc = this.LoadFileAsXMLDocument(this.XMLFileInfo);
		}

		/// <summary>
		/// Cleanup after import.
		/// </summary>
		public override void FinalizeImport()
		{
			UpdateCounters(true, true);
		}

		/// <summary>
		/// Gets the number of vehicles in the file.
		/// </summary>
		/// <returns>The number of vehicles.</returns>
		public override int GetVehicleCount()
		{
			// The XPath is evaluated from the root element, and ImportVehicle uses the same
			// expression, so index i there follows this list's document order.
			return this.FcmXmlDoc.DocumentElement.SelectNodes(AppInfo.WelvorioSettings.ImportVehicleXmlPath).Count;
		}

		/// <summary>
		/// Imports a vehicle.
		/// </summary>
		/// <param name="i">The vehicle number (base zero.)</param>
		/// <returns>The vehicle.</returns>
		public override DOVehicle ImportVehicle(int i)
		{
			// The node list is selected again on every call, so each vehicle costs one full XPath
			// evaluation; i must be below GetVehicleCount.
			XmlNode node = this.FcmXmlDoc.DocumentElement.SelectNodes(AppInfo.WelvorioSettings.ImportVehicleXmlPath)[i];

			int stockNo = 0;
			DOVehicle vehicle = null;

			string stockNoColumnName = null;
			// Every field below follows the same pattern: the setting holds an XPath relative to
			// the vehicle node, and the value is read only when that path selects a node. A
			// missing element therefore leaves the vehicle field as it was, which matters when an
			// existing vehicle is being updated.
			if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnWelvorioStockNo) != null))
			{
				stockNoColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnWelvorioStockNo;
			}
			if (stockNoColumnName != null)
			{
				stockNo = GetInt(node, stockNoColumnName);
			}

			// A missing element or a stock number of zero or less skips the lookup, so a new
			// vehicle is created. For example, stock number 1042 loads vehicle 1042 for updating;
			// if none exists, a new vehicle is created and given 1042.
			if (stockNo > 0)
			{
				vehicle = CurrentBRVehicle.SelectVehicle(stockNo, true);
			}

			if (vehicle == null)
			{
				// New vehicles are always created as Cars, Purchased, and owned by the session's
				// owner company, whatever the XML says.
				vehicle = CurrentBRVehicle.CreateVehicle(VehicleClass.Cars, VehiclePurchaseType.Purchased, CurrentUserSession.OwnerCompanyId);
				if (stockNo > 0)
				{
					vehicle.StockNo = stockNo;
				}
			}

            string statusColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnStatus) != null))
            {
                statusColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnStatus;
            }
            if (statusColumnName != null)
            {
                string status = GetString(node, statusColumnName);
                // Retailed, sold, not available, transferred and on hold, in any letter case, all
                // collapse to "Sold" before the lookup below; any other text passes through
                // unchanged.
                if (status.Equals("retailed", StringComparison.InvariantCultureIgnoreCase))
                {
                    status = "Sold";
                }
                if (status.Equals("sold", StringComparison.InvariantCultureIgnoreCase))
                {
                    status = "Sold";
                }
                if (status.Equals("not available", StringComparison.InvariantCultureIgnoreCase))
                {
                    status = "Sold";
                }
                if (status.Equals("transferred", StringComparison.InvariantCultureIgnoreCase))
                {
                    status = "Sold";
                }
                if (status.Equals("on hold", StringComparison.InvariantCultureIgnoreCase))
                {
                    status = "Sold";
                }
                // A deleted record only marks the vehicle inactive and leaves its status id and
                // description untouched.
                if (status.Equals("deleted", StringComparison.InvariantCultureIgnoreCase))
                {
                    vehicle.Active = false;
				}
                else
                {
                    // A status matches when either its lookup Name or the name of its
                    // VehicleStatus enum member equals the text, ignoring case; this is why "Sold"
                    // resolves even if the lookup's display name differs.
                    DOLookupInternal newStatus = CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleStatuses, Guid.Empty, false).GetFirstItem<DOLookupInternal>(item => item.Name.Equals(status, StringComparison.InvariantCultureIgnoreCase) ||
                        ((VehicleStatus)item.Member).ToString().Equals(status, StringComparison.InvariantCultureIgnoreCase));

                    if (newStatus != null)
                    {
                        vehicle.VehicleStatusId = newStatus.Id;
                    }
                    else
                    {
                        // Unmatched text sets the status to Other and keeps the raw text by
                        // appending it to VehicleStatusDesc. For example, an existing description
                        // "Damaged" and status "In transit" give "Damaged, In transit"; an empty
                        // status only sets Other.
                        vehicle.VehicleStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatuses, (int)VehicleStatus.Other).Id;
                        if (status.Length > 0)
                        {
                            if (vehicle.VehicleStatusDesc.Length > 0)
                            {
                                vehicle.VehicleStatusDesc += ", ";
                            }
                            vehicle.VehicleStatusDesc += status;
                        }
                    }
                }
            }

            string vinColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnVIN) != null))
            {
                vinColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnVIN;
            }
            if (vinColumnName != null)
            {
                vehicle.VIN = GetString(node, vinColumnName);
            }

            string chassisNoColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnChassisNo) != null))
            {
                chassisNoColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnChassisNo;
            }
            if (chassisNoColumnName != null)
            {
                vehicle.ChassisNo = GetString(node, chassisNoColumnName);
            }

            string engineNoColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnEngineNo) != null))
            {
                engineNoColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnEngineNo;
            }
            if (engineNoColumnName != null)
            {
                vehicle.EngineNo = GetString(node, engineNoColumnName);
            }

            string bodyStyleColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnBodyStyle) != null))
            {
                bodyStyleColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnBodyStyle;
            }
            string bodyStyle = null;
            if (bodyStyleColumnName != null)
            {
                bodyStyle = GetString(node, bodyStyleColumnName);
                // A lone dash means no body style and is looked up as "(None)".
                if (bodyStyle.Equals("-", StringComparison.InvariantCultureIgnoreCase))
                {
                    bodyStyle = "(None)";
                }
                DOLookupExternal lookupExternalBody = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.BodyStyleStock, bodyStyle, true, true, null);
                vehicle.BodyStyleId = lookupExternalBody.Id;
                // A lookup with an empty Code is still assigned to the vehicle; the message only
                // warns that it has no mapping yet.
                if (lookupExternalBody.Code.Length == 0)
                {
                    SendMessage(String.Format("Unknown Body Style '{0}'. Item will be excluded from export until mapped.", bodyStyle));
                }
            }

            string yearColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnYear) != null))
            {
                yearColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnYear;
            }
            if (yearColumnName != null)
            {
                string val = GetString(node, yearColumnName);
                if (!String.IsNullOrEmpty(val))
                {
                    // Int32.Parse throws on any text that is not a whole number, such as "2015
                    // model"; an empty element leaves ManuYear unchanged.
                    vehicle.ManuYear = Int32.Parse(val);
                }
            }

			string manufacturerColumnValue = string.Empty;
            string modelColumnValue = string.Empty;
            string variantColumnValue = string.Empty;

            string manufacturerColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnManufacturerName) != null))
            {
                manufacturerColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnManufacturerName;
            }
            if (manufacturerColumnName != null)
            {
                manufacturerColumnValue = GetString(node, manufacturerColumnName);
            }

            string modelColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnModelName) != null))
            {
                modelColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnModelName;
            }
            if (modelColumnName != null)
            {
                modelColumnValue = GetString(node, modelColumnName);
            }

            string variantColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnVariantName) != null))
            {
                variantColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnVariantName;
            }
            if (variantColumnName != null)
            {
                variantColumnValue = GetString(node, variantColumnName);
            }

            // Lookups are chained: a model is resolved only under a non-blank manufacturer and is
            // passed that manufacturer's lookup as its parent, and a variant only under a
            // non-blank model. A model with no manufacturer is therefore ignored entirely.
            if (manufacturerColumnValue.Trim().Length > 0)
			{
                DOLookupExternal lookupExternalMan = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.ManufacturerStock, manufacturerColumnValue, true, true, null);
				vehicle.ManuId = lookupExternalMan.Id;
				if (modelColumnValue.Trim().Length > 0)
				{
					DOLookupExternal lookupExternalModel = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.ModelStock, modelColumnValue, true, true, lookupExternalMan);
					vehicle.ModelId = lookupExternalModel.Id;
					if (variantColumnValue.Trim().Length > 0)
					{
						DOLookupExternal lookupExternalVariant = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VariantStock, variantColumnValue, true, true, lookupExternalModel);
                        vehicle.VariantId = lookupExternalVariant.Id;
					}
				}
			}

            string fuelTypeColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnFuelType) != null))
            {
                fuelTypeColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnFuelType;
            }
            if (fuelTypeColumnName != null)
            {
                string fuelType = GetString(node, fuelTypeColumnName);
                // Unlike body style and transmission, an unmapped fuel type raises no message.
                DOLookupExternal lookupExternalFuelType = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.FuelType, fuelType, true, true, null);
                vehicle.FuelType1Id = lookupExternalFuelType.Id;
            }

            string transmissionColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnTransmissionType) != null))
            {
                transmissionColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnTransmissionType;
            }
            if (transmissionColumnName != null)
            {
                string transmissionType = GetString(node, transmissionColumnName);
                // Only a whole value equal to Auto, Manual or Automatic is renamed. Text with
                // extra detail, such as "Auto (5)", keeps its original wording.
                if (transmissionType.Equals("Auto", StringComparison.InvariantCultureIgnoreCase))
                {
                    transmissionType = "At";
                }
                else if (transmissionType.Equals("Manual", StringComparison.InvariantCultureIgnoreCase))
                {
                    transmissionType = "Mn";
                }
                else if (transmissionType.Equals("Automatic", StringComparison.InvariantCultureIgnoreCase))
                {
                    transmissionType = "A/T";
                }
                // The first of (4), (5), (6) or (7) found in the text becomes the gear count; for
                // example, "Manual (6)" gives "(6)", and text without one gives an empty string.
                string gears = string.Empty;
                if (transmissionType.Contains("(4)"))
                {
                    gears = "(4)";
                }
                else if (transmissionType.Contains("(5)"))
                {
                    gears = "(5)";
                }
                else if (transmissionType.Contains("(6)"))
                {
                    gears = "(6)";
                }
                else if (transmissionType.Contains("(7)"))
                {
                    gears = "(7)";
                }
                // The gear count is stored on the shared transmission lookup and saved before its
                // Id is assigned, so every vehicle that uses this lookup sees the gears from the
                // latest import.
                DOLookupExternal lookupExternalTransmission = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.TransmissionType, transmissionType, true, false, null);
                lookupExternalTransmission.CustomField1 = gears;
                CurrentBREnvironment.SaveLookupExternal(null, lookupExternalTransmission);
                vehicle.TransmissionId = lookupExternalTransmission.Id;
                if (lookupExternalTransmission.Code.Length == 0)
                {
                    SendMessage(String.Format("Unknown TransmissionType '{0}'. Item will be excluded from export until mapped.", transmissionType));
                }
            }

            string regNoColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnREGNo) != null))
            {
                regNoColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnREGNo;
            }
            if (regNoColumnName != null)
            {
                string val = GetString(node, regNoColumnName);
                // Only a non-blank registration number marks the vehicle as locally registered and
                // calls UpdateFuelSaver; a blank element leaves all three untouched.
                if (val.Trim().Length > 0)
                {
                    vehicle.RegNo = val;
                    vehicle.AdminFlagsRegisteredLocal = true;
                    UpdateFuelSaver(vehicle);
                }
            }

            string cofExpiry = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnCOFExpiryDate) != null))
            {
                cofExpiry = AppInfo.WelvorioSettings.ImportVehicleColumnCOFExpiryDate;
            }
            if (cofExpiry != null)
            {
                string val = GetString(node, cofExpiry);
                if (val.Trim().Length > 0)
                {
                    // DateTime.Parse uses the current culture's date format and throws on text it
                    // cannot read.
                    vehicle.COFExpiryDate = DateTime.Parse(val);
                }
            }

            string wofExpiry = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnWOFExpiryDate) != null))
            {
                wofExpiry = AppInfo.WelvorioSettings.ImportVehicleColumnWOFExpiryDate;
            }
            if (wofExpiry != null)
            {
                string val = GetString(node, wofExpiry);
                if (val.Trim().Length > 0)
                {
                    // The WOF expiry element fills RegExpiryDate, and it is parsed the same way as
                    // the COF date.
                    vehicle.RegExpiryDate = DateTime.Parse(val);
                }
            }

            string odo = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnRunningOdo) != null))
            {
                odo = AppInfo.WelvorioSettings.ImportVehicleColumnRunningOdo;
            }
            if (odo != null)
            {
                string val = GetString(node, odo);
                // The unit suffix is stripped so the rest can be parsed as a whole number. For
                // example, "123456 KM" gives 123456. A miles suffix keeps the reading in miles.
                bool isMiles = val.Contains(" MI");
                // " MILES" must be removed before " MI", or "50000 MILES" would become "50000LES".
                // Matching is case-sensitive, so only upper-case suffixes are stripped.
                val = val.Replace(" KM", String.Empty);
                val = val.Replace(" MILES", String.Empty);
                val = val.Replace(" MI", String.Empty);
                if (!String.IsNullOrEmpty(val))
                {
                    // Each import adds a new odometer history entry dated now, recorded in miles
                    // or kilometres as its suffix says. The same reading becomes the vehicle's
                    // current one, with the status set to Original.
                    DOVehicleOdoHis newOdo = CurrentBRVehicle.CreateVehicleOdoHis(vehicle);
                    newOdo.OdoReading = int.Parse(val.Trim());
                    newOdo.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.OdoUnits, (int)(isMiles ? OdoUnit.Miles : OdoUnit.Kilometres)).Id;
                    newOdo.OdoDate = CurrentBREnvironment.GetCurrentDateTime();
                    vehicle.VehicleOdometers.Add(newOdo);
                    vehicle.OdoReading = newOdo.OdoReading;
                    vehicle.OdoUnitId = newOdo.OdoUnitId;
                    vehicle.OdoDate = newOdo.OdoDate;
                    vehicle.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.OdoStatuses, (int)OdoStatus.Original).Id;
                }
            }

            string engineSize = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnEngineSize) != null))
            {
                engineSize = AppInfo.WelvorioSettings.ImportVehicleColumnEngineSize;
            }
            if (engineSize != null)
            {
                string val = GetString(node, engineSize);
                // Upper-case suffixes only. " CCS" and " CCM" go before " CC" so that no stray
                // letter is left behind, and " L" alone marks the figure as litres.
                bool isLitres = val.Contains(" L");
                val = val.Replace(" CCS", String.Empty);
                val = val.Replace(" CCM", String.Empty);
                val = val.Replace(" CC", String.Empty);
                val = val.Replace(" L", String.Empty);
                // For example, "1.8 L" gives 1800 and "1998 CC" gives 1998. Math.Round on a
                // decimal rounds halves to even, so "1.0005 L" gives 1000.
                if (val.Length > 0)
                {
                    // The unit is set to cc whenever the element exists, even when no size was
                    // given. A size in litres is converted to cc.
                    vehicle.EngineSize = isLitres ? (int)Math.Round(decimal.Parse(val.Trim()) * 1000) : int.Parse(val.Trim());
                }
                vehicle.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.EngineSizeUnits, (int)EngineSizeUnit.cc).Id;
            }

            string extColourColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnExtColour) != null))
            {
                extColourColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnExtColour;
            }
            if (extColourColumnName != null)
            {
                string val = GetString(node, extColourColumnName);
                string base1 = null;
                string base2 = null;
                // A spaced slash splits two colours, so "Silver / Black" gives Silver as colour 1
                // and Black as colour 2. "Red/Blue", with no spaces, is looked up as one colour,
                // and a value without the separator is used untrimmed.
                if (val.Contains(" / "))
                {
                    string[] split = val.Split(new string[] { " / " }, StringSplitOptions.RemoveEmptyEntries);
                    base1 = split.Length > 0 ? split[0].Trim() : null;
                    base2 = split.Length > 1 ? split[1].Trim() : null;
                }
                else
                {
                    base1 = val;
                }
                if (!String.IsNullOrEmpty(base1))
                {
                    DOLookupExternal lookupExternal = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.ExtColourStock, base1, true, true, null);
                    vehicle.ExtColor1Id = lookupExternal.Id;
                }
                if (!String.IsNullOrEmpty(base2))
                {
                    DOLookupExternal lookupExternal = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.ExtColourStock, base2, true, true, null);
                    vehicle.ExtColor2Id = lookupExternal.Id;
                }
            }

            string intColourColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnIntColour) != null))
            {
                intColourColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnIntColour;
            }
            if (intColourColumnName != null)
            {
                string val = GetString(node, intColourColumnName);
                string base1 = null;
                if (val.Contains(" / "))
                {
                    // Only the first of any slash-separated interior colours is kept; the rest of
                    // the text is dropped.
                    string[] split = val.Split(new string[] { " / " }, StringSplitOptions.RemoveEmptyEntries);
                    base1 = split.Length > 0 ? split[0].Trim() : null;
                }
                else
                {
                    base1 = val;
                }
                if (!String.IsNullOrEmpty(base1))
                {
                    DOLookupExternal lookupExternal = SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.IntColourStock, base1, true, true, null);
                    vehicle.IntColor1Id = lookupExternal.Id;
                }
            }

            string taxedRetailPriceColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnTaxedRetailPrice) != null))
            {
                taxedRetailPriceColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnTaxedRetailPrice;
            }
            if (taxedRetailPriceColumnName != null)
            {
                string val = GetString(node, taxedRetailPriceColumnName);
                // The currency and tax markers are removed before parsing. For example, "$12,995
                // GST" leaves "12,995 ", which decimal.Parse reads as 12995 under a culture that
                // groups with commas.
                val = val.Replace("NZD", String.Empty);
                val = val.Replace("GST", String.Empty);
                val = val.Replace("$", String.Empty);
                if (!String.IsNullOrEmpty(val))
                {
                    // Today's tax rate is stored on the vehicle whenever any price element has a
                    // value; the three price blocks each set the same shared PriceTaxRate.
                    decimal taxRate = GetTaxRate(DateTime.Today);
                    vehicle.PriceTaxRate = taxRate;
                    // "On Application" means no price: the amount and tax are both zero and the
                    // status is GST exempt.
                    if (val.Trim().Equals("On Application", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicle.RetailPriceAmount = 0.00M;
                        vehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.GSTExempt;
                        vehicle.RetailPriceTaxAmount = 0.00M;
                    }
                    else
                    {
                        vehicle.RetailPriceAmount = decimal.Parse(val);
                        vehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.GSTIncluded;
                        // The parsed figure is treated as GST-inclusive, and CalculateTax derives
                        // the tax part from that status, the amount and the rate, with the
                        // previous tax amount also passed in.
                        vehicle.RetailPriceTaxAmount = CurrentBREnvironment.CalculateTax(vehicle.RetailPriceTaxStatusEnum, vehicle.RetailPriceAmount, vehicle.PriceTaxRate, vehicle.RetailPriceTaxAmount);
                    }
                }
            }

            string taxedWholesalePriceColumn = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnTaxedWholesalePrice) != null))
            {
                taxedWholesalePriceColumn = AppInfo.WelvorioSettings.ImportVehicleColumnTaxedWholesalePrice;
            }
            if (taxedWholesalePriceColumn != null)
            {
                string val = GetString(node, taxedWholesalePriceColumn);
                val = val.Replace("NZD", String.Empty);
                val = val.Replace("GST", String.Empty);
                val = val.Replace("$", String.Empty);
                if (!String.IsNullOrEmpty(val))
                {
                    decimal taxRate = GetTaxRate(DateTime.Today);
                    vehicle.PriceTaxRate = taxRate;
                    if (val.Trim().Equals("On Application", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicle.WholesalePriceAmount = 0.00M;
                        vehicle.WholesalePriceTaxStatusEnum = TaxStatusEnum.GSTExempt;
                        vehicle.WholesalePriceTaxAmount = 0.00M;
                    }
                    else
                    {
                        vehicle.WholesalePriceAmount = decimal.Parse(val);
                        vehicle.WholesalePriceTaxStatusEnum = TaxStatusEnum.GSTIncluded;
                        vehicle.WholesalePriceTaxAmount = CurrentBREnvironment.CalculateTax(vehicle.WholesalePriceTaxStatusEnum, vehicle.WholesalePriceAmount, vehicle.PriceTaxRate, vehicle.WholesalePriceTaxAmount);
                    }
                }
            }

            string announcedPriceColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnAnnouncedPrice) != null))
            {
                announcedPriceColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnAnnouncedPrice;
            }
            if (announcedPriceColumnName != null)
            {
                string val = GetString(node, announcedPriceColumnName);
                val = val.Replace("NZD", String.Empty);
                val = val.Replace("GST", String.Empty);
                val = val.Replace("$", String.Empty);
                if (!String.IsNullOrEmpty(val))
                {
                    decimal taxRate = GetTaxRate(DateTime.Today);
                    vehicle.PriceTaxRate = taxRate;
                    // The announced price fills the Other1 price and is always treated as a
                    // GST-inclusive number, with no "On Application" case.
                    vehicle.Other1PriceAmount = decimal.Parse(val);
                    vehicle.Other1PriceTaxStatusEnum = TaxStatusEnum.GSTIncluded;
                    vehicle.Other1PriceTaxAmount = CurrentBREnvironment.CalculateTax(vehicle.Other1PriceTaxStatusEnum, vehicle.Other1PriceAmount, vehicle.PriceTaxRate, vehicle.Other1PriceTaxAmount);
                }
            }

            string seatsColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnSeats) != null))
            {
                seatsColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnSeats;
            }
            if (seatsColumnName != null)
            {
                string val = GetString(node, seatsColumnName);
                // " SEATS" is removed before " SEAT", or "5 SEATS" would become "5S".
                val = val.Replace(" SEATS", String.Empty);
                val = val.Replace(" SEAT", String.Empty);
                val = val.Trim();
                if (!String.IsNullOrEmpty(val))
                {
                    // A value that is still not a whole number is reported through SendMessage
                    // instead of stopping the import.
                    try
                    {
                        vehicle.SeatNo = Int32.Parse(val);
                    }
                    catch
                    {
                        SendMessage(String.Format("Unable to convert '{0}' to Integer. Set to 0.", val));
                    }
                }
            }

            string doorsColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnDoors) != null))
            {
                doorsColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnDoors;
            }
            if (doorsColumnName != null)
            {
                string val = GetString(node, doorsColumnName);
                // The configured element path is removed from the text as well as the door
                // suffixes. " DOORS" goes before " D", so "5 DOORS" gives 5.
                val = val.Replace(AppInfo.WelvorioSettings.ImportVehicleColumnDoors, String.Empty);
                val = val.Replace(" DOORS", String.Empty);
                val = val.Replace(" D", String.Empty);
                val = val.Replace(" WD", String.Empty);
                val = val.Trim();
                if (!String.IsNullOrEmpty(val))
                {
                    try
                    {
                        vehicle.DoorNo = Int32.Parse(val);
                    }
                    catch
                    {
                        SendMessage(String.Format("Unable to convert '{0}' to Integer. Set to 0.", val));
                    }
                }
            }

            string arrivalDateColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnArrivalDate) != null))
            {
                arrivalDateColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnArrivalDate;
            }
            if (arrivalDateColumnName != null)
            {
                // GetDateTime from the base class does the parsing; no fallback value is passed
                // here.
                vehicle.YardArrivalDate = GetDateTime(node, arrivalDateColumnName);
            }

            string includeExportColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnIncludeExport) != null))
            {
                includeExportColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnIncludeExport;
            }
            if (includeExportColumnName != null)
            {
                // Each flag element is read through the base GetBool, and only the elements
                // present overwrite the stored flags.
                vehicle.AdminFlagsIncludeExport = GetBool(node, includeExportColumnName);
            }

            string securityInterestColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnSecurityInterest) != null))
            {
                securityInterestColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnSecurityInterest;
            }
            if (securityInterestColumnName != null)
            {
                vehicle.PurchaseFlagsHasSecurityInterest = GetBool(node, securityInterestColumnName);
            }

            string bandExpanderColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnBandExpander) != null))
            {
                bandExpanderColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnBandExpander;
            }
            if (bandExpanderColumnName != null)
            {
                vehicle.AudioFlagsBandExpander = GetBool(node, bandExpanderColumnName);
            }

            string importedAsDamagedColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnImportedAsDamaged) != null))
            {
                importedAsDamagedColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnImportedAsDamaged;
            }
            if (importedAsDamagedColumnName != null)
            {
                vehicle.PurchaseFlagsImportedAsDamaged = GetBool(node, importedAsDamagedColumnName);
            }

            string featuredColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnFeatured) != null))
            {
                featuredColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnFeatured;
            }
            if (featuredColumnName != null)
            {
                vehicle.AdminFlagsIsFeatured = GetBool(node, featuredColumnName);
            }

            string descriptionValueColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnDescriptionValue) != null))
            {
                descriptionValueColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnDescriptionValue;
            }
            if (descriptionValueColumnName != null)
            {
                vehicle.Description = GetString(node, descriptionValueColumnName);
                // The three break markers "<BR>", "<br />" and "<break />" in the text become line
                // breaks; other markup is left as it is.
                vehicle.Description = vehicle.Description.Replace("<BR>", Environment.NewLine).Replace("<br />", Environment.NewLine).Replace("<break />", Environment.NewLine);
            }

            string prevCountryValueColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnDescriptionPrevCountry) != null))
            {
                prevCountryValueColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnDescriptionPrevCountry;
            }
            if (prevCountryValueColumnName != null)
            {
                string val = GetString(node, prevCountryValueColumnName);
                // The country text is resolved through the base SelectCountry, and only its Id is
                // kept on the vehicle.
                DOCountry country = SelectCountry(val);
                vehicle.PrevCountryId = country.Id;
            }

            string images = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnImage) != null))
            {
                images = AppInfo.WelvorioSettings.ImportVehicleColumnImage;
            }
            if (images != null)
            {
                // The helper, image settings and file retriever are built once per vehicle and
                // shared by every image fetched in the loop.
                ImageHelper imageHelper = new ImageHelper();
                DOConfigImage ci = CurrentBREnvironment.SelectConfigImage();
                BusinessRules.FileRetriever.GenericFileRetriever fileRetriever =
                    new BusinessRules.FileRetriever.GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
                // Image URLs come from children named mag_url_1 up to mag_url_20 under the image
                // element. The loop also stops at the number of child nodes of the vehicle node,
                // whichever limit comes first.
                for (int imageIndex = 0; imageIndex < 20 && imageIndex < node.ChildNodes.Count; imageIndex++)
                {
                    string val = GetString(node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnImage), string.Format("mag_url_{0}", imageIndex + 1));
                    if (!String.IsNullOrEmpty(val))
                    { 
                        // A failure to fetch or convert one image is discarded, so the remaining
                        // images and the vehicle save still go ahead.
                        try
                        {
                            ImportVehicleImage(imageHelper, ci, fileRetriever, vehicle, val);
                        }
                        catch { }
                    }
                }
            }

            string purchaseDateColumnName = null;
            if ((node.SelectSingleNode(AppInfo.WelvorioSettings.ImportVehicleColumnArrivalDate) != null))
            {
                purchaseDateColumnName = AppInfo.WelvorioSettings.ImportVehicleColumnArrivalDate;
            }
            if (purchaseDateColumnName != null)
            {
                // PurchaseDate is read from the same arrival-date element as YardArrivalDate, with
                // the current time passed as the fallback value.
                vehicle.PurchaseDate = GetDateTime(node, purchaseDateColumnName, CurrentBREnvironment.GetCurrentDateTime());
            }

            // The vehicle is saved first and its export attribute afterwards, only when one
            // exists; the returned vehicle carries any lookups and images set above.
            CurrentBRVehicle.SaveVehicle(null, vehicle);
            if (vehicle.ExportAttribute != null)
            {
                CurrentBRVehicle.SaveVehicleAttribute(null, vehicle.ExportAttribute);
            }

			return vehicle;
		}

		/// <summary>
		/// Builds one image attachment from a URL and appends it to the vehicle's image list. It
		/// stores a JPEG thumbnail at the configured thumbnail size and a full-size copy at the
		/// configured full size and format. The name comes from the URL, and the type depends on
		/// the image's position in the list.
		/// </summary>
		private void ImportVehicleImage(ImageHelper imageHelper, DOConfigImage ci, BusinessRules.FileRetriever.GenericFileRetriever fileRetriever,
			DOVehicle vehicle, string mediaFileUri)
		{
			DOVehicleAttachment vehicleImage = CurrentBRVehicle.CreateVehicleImage(vehicle);

            // The source is downloaded once, and the same bytes feed both the thumbnail and the
            // full-size version.
            byte[] rawFileData = fileRetriever.RetrieveBytes(mediaFileUri);

            using (Bitmap bmpThumb = imageHelper.CreateThumbnail(rawFileData, new System.Drawing.Size(ci.DefThumbWidth, ci.DefThumbHeight)))
            using (MemoryStream thumbMemoryStream = new MemoryStream())
            {
            bmpThumb.Save(thumbMemoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            Byte[] thumbBytes = new Byte[thumbMemoryStream.Length];
            // Save leaves the stream at its end, so the position is reset to the start before the
            // bytes are copied into an array sized to the stream length.
            thumbMemoryStream.Position = 0;
            thumbMemoryStream.Read(thumbBytes, 0, (Int32)thumbMemoryStream.Length);
            vehicleImage.Attachment = thumbBytes;
            }

            using (System.Drawing.Bitmap bmpFull = imageHelper.BuildImage(rawFileData))
            using (Bitmap bmpFullThumb = imageHelper.CreateThumbnail(rawFileData, new System.Drawing.Size(ci.DefFullWidth, ci.DefFullHeight)))
            using (MemoryStream fullMemoryStream = new MemoryStream())
            {
            // The full-size image is a thumbnail scaled to the configured full dimensions and
            // saved in the format whose Guid is held in DefImageFormat, not the format of the
            // source.
            bmpFullThumb.Save(fullMemoryStream, new System.Drawing.Imaging.ImageFormat(ci.DefImageFormat));
            Byte[] fullBytes = new Byte[fullMemoryStream.Length];
            fullMemoryStream.Position = 0;
            fullMemoryStream.Read(fullBytes, 0, (Int32)fullMemoryStream.Length);
            vehicleImage.FullAttachment.Attachment = fullBytes;
            }

			// The URL's last segment without its extension, plus the configured extension: for
			// example, ".../car1.png" with ".jpg" gives "car1.jpg".
			vehicleImage.FileName = Path.GetFileNameWithoutExtension(mediaFileUri) + ci.DefImageExt;
			vehicleImage.Name = vehicleImage.FileName;
			// The position is taken before the image is added, so with two images already loaded
			// this one gets 3.
			vehicleImage.Sequence = vehicle.VehicleImages.Count + 1;
			if (vehicleImage.Sequence == 1)	// First one always a thumbnail.
			{
				vehicleImage.AttachmentType = AttachmentType.Thumb;
			}
			else
			{
				vehicleImage.AttachmentType = AttachmentType.Image;
			}

			// Marking the images as loaded keeps the list built here, including the new image, as
			// the vehicle's image collection.
			vehicle.VehicleImages.Add(vehicleImage);
			vehicle.VehicleImagesLoaded = true;
		}

        private string MergeColumns(DataRow row, string basename)
        {
            string newVal = String.Empty;
            foreach (DataColumn col in row.Table.Columns)
            {
                if (col.ColumnName.StartsWith(basename, StringComparison.InvariantCultureIgnoreCase))
                {
                    newVal = newVal + col.ColumnName.Substring(basename.Length) + ": " + row[col] + Environment.NewLine;
                }
            }
            return newVal;
        }

        /// <summary>
        /// Cleanup after vehicle import.
        /// </summary>
        public override void FinalizeVehicleImport() { }

		/// <summary>
		/// The XML source carries vehicles only: the sale count is zero and ImportSale returns null
		/// for any index.
		/// </summary>
		public override int GetSaleCount()
		{
			return 0;
		}

		public override DOSale ImportSale(int i)
		{
			return null;
		}
	}
}
