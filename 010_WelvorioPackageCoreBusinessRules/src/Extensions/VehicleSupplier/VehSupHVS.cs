/*
 * Imports purchased vehicles from a remote XML feed and turns each vehicle element into a
 * DOVehicleImpHold record added to the caller's collection. RunService runs the import and then
 * calls SaveResults, while RunImportPurchasedVehicles only fills the collection. ProcessHVS
 * fetches the text, rejects error or unknown root elements with a ValidationException and hands
 * each vehicle node to ProcessHVSVehicle. That method reads optional child sections, sets plain
 * fields and gathers feature flags into one comma-joined string; supplier names are resolved
 * through FindOrCreateContactByName, which may create and save a new supplier company.
 */
#region Using Directives

using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;

using Welvorio.Utilities.Common.Events;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Constants;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.FileRetriever;

#endregion

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier {

	/// <summary>
	/// Vehicle supplier extension that adds no state of its own; everything it uses (session,
	/// extension spec, business-rule environment, company and vehicle rules) comes from VehSupBase.
	/// </summary>
	public class VehSupHVS : VehSupBase {

		#region class constructors


		/// <summary>
		/// Passes all arguments straight to the base class.
		/// </summary>
		public VehSupHVS(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) :
			base(userSession, extenSpec, progressEventHandler) {}

		#endregion

		#region public method(s)

		/// <summary>
		/// Acts only on VehicleSupplierImportPurchasedVehicles; any other service type returns
		/// without touching result. The import must finish filling result before SaveResults runs,
		/// and an exception from the import stops the save.
		/// </summary>
		public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object [] extenParams) {
			if (extenServiceType == ExtenServiceType.VehicleSupplierImportPurchasedVehicles) {
				this.RunImportPurchasedVehicles(result);
				this.SaveResults(result);
			}
		}

        /// <summary>
        /// Fills result without saving, for callers that want to inspect or save the records
        /// themselves.
        /// </summary>
        public void RunImportPurchasedVehicles(DOBaseCollection result) {
			this.ProcessHVS(result);
		}
		#endregion

		#region private method(s)

		/// <summary>
		/// Fetches the feed and appends one record per vehicle node to result; nothing is saved
		/// here. Items added before an exception are still in result when it propagates.
		/// </summary>
		private void ProcessHVS(DOBaseCollection result) {

			// The extension spec's VehSupParamPassword value fills the placeholder in the
			// SoapUrlHVS format string.
			string url = string.Format(IntegrationPointWebServiceConstants.SoapUrlHVS, base.ExtenSpec.VehSupParamPassword);
			FileRetrieverStatus status = FileRetrieverStatus.Unknown;
			string message = null;

			// The retriever is built from the general configuration and reports its outcome
			// through the status and message out parameters rather than by throwing.
			var retriever = new GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
			retriever.RetrieveText(url, out status, out message);

			// On success with a null or empty body the method returns quietly and adds nothing.
			if (status == FileRetrieverStatus.Success) {
				if (!string.IsNullOrEmpty(message)) {
					var xDoc = new XmlDocument();
					xDoc.LoadXml(message);

					// An ErrorCollection root means the service reported errors; each child
					// becomes a "Name:Text" line, so children <A>x</A> and <B>y</B> give "A:x" and
					// "B:y" joined by Environment.NewLine.
					if (xDoc.DocumentElement.Name == "ErrorCollection") {
						var errorMessages = string.Empty;
						// Use DocumentElement instead of SelectNodes("*") to avoid Invalid Path message
						foreach (XmlNode xNode in xDoc.DocumentElement.ChildNodes) {
							// The separator goes in only before the second and later entries, so
							// the text has no leading newline.
							if (errorMessages.Length > 0) {
								errorMessages += Environment.NewLine;
							}
							errorMessages += string.Format("{0}:{1}", xNode.Name, xNode.InnerText);
						}
						throw new ValidationException(errorMessages);
					}
                    else if (xDoc.DocumentElement.Name == IntegrationPointWebServiceConstants.WebServiceVehicleCollection) {
						// Only direct children matching the vehicle element name are selected,
						// since SelectNodes runs relative to the root.
						var vehicles = (XmlNodeList)xDoc.DocumentElement.SelectNodes(IntegrationPointWebServiceConstants.WebServiceVehicle);
						foreach (XmlNode vehicle in vehicles) {
							result.Add(this.ProcessHVSVehicle(vehicle));
						}
					}
					else {
						// Any root other than the error or vehicle collection names is rejected,
						// so an unexpected response never produces partial records.
						throw new ValidationException(@"An invalid response was found");
					}
				}
			}
			else {
				// For a failed retrieval the retriever's message becomes the exception text, which
				// may be null.
				throw new ValidationException(message);
			}
		}

		/// <summary>
		/// Builds one record from a vehicle node; every section is optional, and a missing section
		/// leaves those fields as CreateVehicleImpHold set them. The features list collects flags
		/// from Appearance, Interior and EngineInfo and is written once at the end.
		/// </summary>
		private DOVehicleImpHold ProcessHVSVehicle(XmlNode document) {
			var configGeneral = base.CurrentBREnvironment.SelectConfigGeneral();
			var vehicle = base.CurrentBRVehicle.CreateVehicleImpHold(base.ExtenSpec);
            vehicle.VehicleClass = VehicleClass.PassengerVehicle;
			// The raw vehicle XML is kept on the record alongside the parsed fields.
			vehicle.ImportData = document.OuterXml;

			var features = new List<string>();

			var general = document.SelectSingleNode("General");
			if (general != null) {
				vehicle.Manu = this.GetChildNodeText(general, "Make");
				vehicle.Model = this.GetChildNodeText(general, "Model");
				vehicle.Variant = this.GetChildNodeText(general, "Variant");
				vehicle.RegYear = this.GetChildNodeInt(general, "Year", 0);
				vehicle.Reference = this.GetChildNodeText(general, "Reference");
				// ChassisNo comes from the node's vin attribute, falling back to the
				// VehicleIdentificationNumber child when the attribute is absent or blank.
				string chassis = document.Attributes["vin"] != null ? document.Attributes["vin"].Value : string.Empty;
				if(string.IsNullOrWhiteSpace(chassis)) {
					chassis = this.GetChildNodeText(general, "VehicleIdentificationNumber");
				}
				vehicle.ChassisNo = chassis;
                // Vin, by contrast, is read from the ChassisNumber child.
                vehicle.Vin = this.GetChildNodeText(general, "ChassisNumber");
                vehicle.EngineNo = this.GetChildNodeText(general, "EngineNo");
                vehicle.BodyStyle = this.GetChildNodeText(general, "BodyStyle");
            }

			var acquisition = document.SelectSingleNode("Acquisition");
			if (acquisition != null) {

                #region Select Purchase Type

                string purchaseType = this.GetChildNodeText(acquisition, "SupplyType");
                if (!string.IsNullOrWhiteSpace(purchaseType)) {
                    // Purchase types are loaded only when SupplyType has text, and the match on
                    // Name is exact and case-sensitive; with no match PurchaseType and
                    // PurchaseTypeEnum stay unset.
                    DOBaseCollection purchaseTypes = base.CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehiclePurchaseTypes, Guid.Empty, false);
                    DOLookupInternal purchaseTypeLookup = purchaseTypes.GetFirstItem<DOLookupInternal>(delegate(DOLookupInternal test) { return test.Name.Equals(purchaseType); });
                    if (purchaseTypeLookup != null) {
                        vehicle.PurchaseType = purchaseTypeLookup;
                        // The lookup's Member value is cast directly to VehiclePurchaseType.
                        vehicle.PurchaseTypeEnum = (VehiclePurchaseType)purchaseTypeLookup.Member;
                    }
                }
                #endregion

                // GeneralConstants.MinimumDate is the fallback passed for this and the other dates
                // below.
                vehicle.PurchaseDate = this.GetChildNodeDateTime(acquisition, "AcquisitionDate", GeneralConstants.MinimumDate);

                string supplierName = this.GetChildNodeText(acquisition, "From");
                // A blank From value leaves SupplierContactId unset instead of creating a nameless
                // contact.
                if (!string.IsNullOrWhiteSpace(supplierName)) {
                    vehicle.SupplierContactId = this.FindOrCreateContactByName(this.GetChildNodeText(acquisition, "From"));
                }

                vehicle.AuctionGrade = this.GetChildNodeText(acquisition, "AuctionGrade");
                // The acquisition Colour text is stored in Comment.
                vehicle.Comment = this.GetChildNodeText(acquisition, "Colour");
                
				vehicle.DeliveryPort = this.GetChildNodeText(acquisition, "Port");
				vehicle.VesselName = this.GetChildNodeText(acquisition, "Vessel");
				vehicle.VesselDepartDate = this.GetChildNodeDateTime(acquisition, "DepartureDate", GeneralConstants.MinimumDate);
				vehicle.VesselArrivalDate = this.GetChildNodeDateTime(acquisition, "ArrivalDate", GeneralConstants.MinimumDate);
				vehicle.DateOnYard = this.GetChildNodeDateTime(acquisition, "ArrivedOn", GeneralConstants.MinimumDate);

			}

			var compliance = document.SelectSingleNode("Compliance");
            if (compliance != null) {
                vehicle.ComplianceAmount = this.GetChildNodeDecimal(compliance, "ComplianceCost", decimal.Zero);
                // Whenever a Compliance section is present the tax status is fixed to NonTaxable,
                // whatever the cost.
                vehicle.ComplianceTaxStatusEnum = TaxStatusEnum.NonTaxable;
            }

			var appearance = document.SelectSingleNode("Appearance");
            if (appearance != null) {
                vehicle.ExtColor1 = this.GetChildNodeText(appearance, "ColourRegistration");
                vehicle.DoorNo = this.GetChildNodeInt(appearance, "OriginalDoors", 0);
                vehicle.WheelSize = this.GetChildNodeDecimal(appearance, "WheelSize", decimal.Zero);
                // Each true flag appends one predefined feature constant; the order of these
                // checks sets the order of entries in the Features string.
                if (this.GetChildNodeBool(appearance, "AlloyWheels")) {
                    features.Add(DOGeneralPreDef.AlloyWheels);
                }
                if (this.GetChildNodeBool(appearance, "Custom")) {
                    features.Add(DOGeneralPreDef.Custom);
                }
                if (this.GetChildNodeBool(appearance, "Cruise")) {
                    features.Add(DOGeneralPreDef.Cruise);
                }
                if (this.GetChildNodeBool(appearance, "DriverAirbag")) {
                    features.Add(DOGeneralPreDef.DriverAirbag);
                }
                if (this.GetChildNodeBool(appearance, "Hail")) {
                    features.Add(DOGeneralPreDef.Hail);
                }
                if (this.GetChildNodeBool(appearance, "LeatherUpholstery")) {
                    features.Add(DOGeneralPreDef.LeatherUpholstery);
                }
                if (this.GetChildNodeBool(appearance, "SpecialPlates")) {
                    features.Add(DOGeneralPreDef.SpecialPlates);
                }
                if (this.GetChildNodeBool(appearance, "SunRoof")) {
                    features.Add(DOGeneralPreDef.SunRoof);
                }
            }

            var interior = document.SelectSingleNode("Interior");
            if (interior != null) {
                vehicle.IntColor1 = this.GetChildNodeText(interior, "InteriorColour");
                vehicle.SeatNo = this.GetChildNodeInt(interior, "SeatsOriginal", 0);
                vehicle.SeatMaterial = this.GetChildNodeText(interior, "TrimMaterial");
                vehicle.InteriorTrim = this.GetChildNodeText(interior, "TrimColour");
                vehicle.AirBagNo = this.GetChildNodeInt(interior, "AirbagsOriginal", 0);
                if (this.GetChildNodeBool(interior, "OriginalTrimLeather")) {
                    features.Add(DOGeneralPreDef.OriginalTrimLeather);
                }
                if (this.GetChildNodeBool(interior, "OriginalTrimPartLeather")) {
                    features.Add(DOGeneralPreDef.OriginalTrimPartLeather);
                }
                if (this.GetChildNodeBool(interior, "UpholsteryLeather")) {
                    features.Add(DOGeneralPreDef.UpholsteryLeather);
                }
                if (this.GetChildNodeBool(interior, "HeatedSeats")) {
                    features.Add(DOGeneralPreDef.HeatedSeats);
                }
                // The Passenger element maps to the PassengerAirbag feature.
                if (this.GetChildNodeBool(interior, "Passenger")) {
                    features.Add(DOGeneralPreDef.PassengerAirbag);
                }
                if (this.GetChildNodeBool(interior, "Seats8+")) {
                    features.Add(DOGeneralPreDef.SeatsEightOrMore);
                }
                if (this.GetChildNodeBool(interior, "Seats7")) {
                    features.Add(DOGeneralPreDef.SevenSeat);
                }
                if (this.GetChildNodeBool(interior, "SideAirbags")) {
                    features.Add(DOGeneralPreDef.SideAirbags);
                }
                if (this.GetChildNodeBool(interior, "SidePassenger")) {
                    features.Add(DOGeneralPreDef.SidePassenger);
                }
                if (this.GetChildNodeBool(interior, "Seats3RUpwards")) {
                    features.Add(DOGeneralPreDef.ThirdRowUpwards);
                }
                if (this.GetChildNodeBool(interior, "VelourUpholstery")) {
                    features.Add(DOGeneralPreDef.VelourUpholstery);
                }
                if (this.GetChildNodeBool(interior, "WaterproofSeats")) {
                    features.Add(DOGeneralPreDef.WaterproofSeats);
                }
                if (this.GetChildNodeBool(interior, "Curtain")) {
                    features.Add(DOGeneralPreDef.Curtain);
                }
            }

            var engineInfo = document.SelectSingleNode("EngineInfo");
            if (engineInfo != null) {

                // Odometer statuses are matched by name ignoring case, unlike the case-sensitive
                // purchase type match; with no match OdoStatusId is not set.
                var odoStatuses = base.CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleOdometerStatus, Guid.Empty, false);

                string odoStatus = this.GetChildNodeText(engineInfo, "OdometerStatus");
                DOLookupInternal odoStatusIntLookup = odoStatuses.GetFirstItem<DOLookupInternal>(delegate(DOLookupInternal test) { return test.Name.Equals(odoStatus, StringComparison.InvariantCultureIgnoreCase); });
                if (odoStatusIntLookup != null) {
                    vehicle.OdoStatusId = odoStatusIntLookup.Id;
                }

                vehicle.EngineSize = this.GetChildNodeInt(engineInfo, "EngineSize", 0);
                vehicle.EngineType = this.GetChildNodeText(engineInfo, "EngineType");
                vehicle.CylinderNo = this.GetChildNodeInt(engineInfo, "NumberCylinder", 0);
                vehicle.FuelType1 = this.GetChildNodeText(engineInfo, "FuelType");
                vehicle.Transmission = this.GetChildNodeText(engineInfo, "Transmission");
                vehicle.Turbo = this.GetChildNodeText(engineInfo, "Turbo");
                vehicle.DriveSystem = this.GetChildNodeText(engineInfo, "DriveType");

                vehicle.OdoReading = this.GetChildNodeInt(engineInfo, "OdometerReading", 0);
                // The odometer unit is always set to kilometres whenever EngineInfo exists,
                // whatever the feed contains.
                vehicle.OdoUnitId = base.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
                vehicle.OdoDate = this.GetChildNodeDateTime(engineInfo, "OdometerDateStamp", GeneralConstants.MinimumDate);
                vehicle.OdoCertified = this.GetChildNodeBool(engineInfo, "OdometerCertified");
                if (this.GetChildNodeBool(engineInfo, "MechanicallyShackled")) {
                    features.Add(DOGeneralPreDef.MechanicallyShackled);
                }
                if (this.GetChildNodeBool(engineInfo, "OdometerCalibrationRequired")) {
                    features.Add(DOGeneralPreDef.OdometerCalibrationRequired);
                }
                if (this.GetChildNodeBool(engineInfo, "OdometerReplaced")) {
                    features.Add(DOGeneralPreDef.OdometerReplaced);
                }
                if (this.GetChildNodeBool(engineInfo, "ServiceHistory")) {
                    features.Add(DOGeneralPreDef.ServiceHistory);
                }
                if (this.GetChildNodeBool(engineInfo, "HybridVehicle")) {
                    features.Add(DOGeneralPreDef.HybridVehicle);
                }
            }

            var models = document.SelectSingleNode("Models");
            if (models != null) {
                vehicle.Description = this.GetChildNodeText(models, "Spec");
                vehicle.ShortDesc = this.GetChildNodeText(models, "ModelSpecCode");
            }

            var pricing = document.SelectSingleNode("Pricing");
            if (pricing != null) {
                vehicle.RetailPriceAmount = this.GetChildNodeDecimal(pricing, "Market", decimal.Zero);
                vehicle.Status = this.GetChildNodeText(pricing, "Status");
                vehicle.Dealership = this.GetChildNodeText(pricing, "Dealership");
            }

			var reviewProcess = document.SelectSingleNode("ReviewProcess");
            if (reviewProcess != null) {
                // FloorPrice is kept as text in CustomField1, not parsed as a number.
                vehicle.CustomField1 = this.GetChildNodeText(reviewProcess, "FloorPrice");
            }

            var assetManagement = document.SelectSingleNode("AssetManagement");
            if (assetManagement != null) {
                // The main image goes first, followed by additional images in document order;
                // blank entries are skipped, so a main URL and two additional URLs give a
                // three-entry list.
                List<string> imageUrls = new List<string>();
                string mainImageUrl = this.GetChildNodeText(assetManagement, "MainImageURL");
                if (!string.IsNullOrWhiteSpace(mainImageUrl)) {
                    imageUrls.Add(mainImageUrl);
                }
                foreach (XmlNode additionalImage in assetManagement.SelectNodes("AdditionalImage")) {
                    if (!string.IsNullOrWhiteSpace(additionalImage.InnerText)) {
                        imageUrls.Add(additionalImage.InnerText);
                    }
                }
                vehicle.AuctionSheet = this.GetChildNodeText(assetManagement, "AuctionSheetURL");
                // ImageNameCSV is assigned only when at least one URL was found, leaving the
                // created value otherwise.
                if (imageUrls.Count > 0) {
                    vehicle.ImageNameCSV = string.Join(StringConstants.Comma, imageUrls);
                }
            }

            // With no flags set Features keeps its initial value rather than becoming an empty
            // string.
            if (features.Count > 0) {
                vehicle.Features = string.Join(StringConstants.Comma, features);
            }

			return vehicle;
		}

		/// <summary>
		/// Returns the Id of a supplier whose name matches exactly, creating and saving a supplier
		/// company when none is found, or Guid.Empty if no contact can be loaded afterwards. Every
		/// call with an unseen name writes a new company.
		/// </summary>
		private Guid FindOrCreateContactByName(string name) {

			DOContactBase contact = null;
			var initContacts = this.CurrentBRCompany.SearchContacts(ContactView.Supplier, name, ContactType.Supplier, ContactType.Supplier);
			// The search may return loose matches, so only a result whose Name equals the input
			// exactly (case-sensitive) is accepted; otherwise a new company is created even when
			// similar names exist.
			var resContact = initContacts.GetFirstItem<DOContactResult>(delegate(DOContactResult test) { return test.Name.Equals(name); });
			if (resContact != null) {
				// A matching result whose full contact cannot be loaded also falls through to
				// creation.
				contact = this.CurrentBRCompany.SelectContactBase(resContact.Id, false);
			}

			if (contact == null) {

				// Attempt to create a new contact
				var company = this.CurrentBRCompany.CreateCompany(ContactType.Supplier);
				company.Name = name;

				this.CurrentBRCompany.SaveCompany(null, company);

				// The saved company is loaded back by its Id so both paths yield a DOContactBase.
				contact = this.CurrentBRCompany.SelectContactBase(company.Id, false);
			}

			if (contact != null) {
				return contact.Id;
			}
			else {
				return Guid.Empty;
			}
		}

		#endregion

	}
}
