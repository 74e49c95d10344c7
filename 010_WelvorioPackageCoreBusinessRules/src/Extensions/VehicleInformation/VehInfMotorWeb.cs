/*
 * Looks up a vehicle by registration number or VIN with a remote vehicle-information service. The
 * lookup can either open the service's web page for that vehicle or download an XML report and
 * copy it into the DOVehicle. RunService picks the vehicle out of the extension parameters and
 * chooses the key. RunDownload needs a matching installed certificate, fetches the text and walks
 * the XML node by node. It fills vehicle fields, adds any unresolved lookups as error records to
 * the result collection, and finally hands the vehicle to CurrentBRVehicle.PopulateVehicle.
 */
using System;
using System.Text;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using Welvorio.Package.Core.BusinessRules.FileRetriever;
using System.Xml;
using System.Web;
using System.Windows.Forms;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleInformation
{
	/// <summary>
	/// Vehicle-information provider built on VehInfBase. It has no state of its own: every call
	/// works only on the vehicle and result collection passed in.
	/// </summary>
	public class VehInfMotorWeb : VehInfBase
	{
		/// <summary>
		/// Instantiate the vehicle information service provider for MotorWeb
		/// </summary>
		/// <param name="userSession">The user session context</param>
		/// <param name="extenSpec">The default provider extension specification</param>
		/// <param name="progressEventHandler">The operation progress event handler</param>
		/// <remarks>
		/// Uses the externally provided user session context, and extension header specification.
		/// </remarks>
		public VehInfMotorWeb(UserSessionContextBase userSession, DOExtenSpec extenSpec, 
			ProgressEventHandler progressEventHandler): base(userSession, extenSpec, progressEventHandler)
		{
		}

		/// <summary>
		/// Execute remote service
		/// </summary>
		/// <param name="extenServiceType">The extension service type</param>
		/// <param name="result">The asynchronous response</param>
		/// <param name="extenParams">The list of extension parameters</param>
		/// <remarks>
		/// The asynchronous response is used by either the service provider or client, if the service 
		/// is executed asynchronously, to update the response list. Both the service provider and client 
		/// uses this method for checking the status of an asynchronously executed service. This method 
		/// returns immediately to the caller. When the service completes, the service provider is responsible 
		/// for adding its results at the start of the list, and the client is responsible for adding a reference 
		/// to itself at the end of the list. Also at the end the client adds a completion service result to the list.
		/// The service provider's results, as well as any subsequent service providers used in a composite service, 
		/// should derive from DOLookupExternal. The first record in the service provider results should reference 
		/// the service provider name, and the second record should reference the service provider result status. 
		/// The remaining service provider results are specific to the service provider itself.
		/// </remarks>
		public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
		{
			// The vehicle is found by type among the loose parameters. With no DOVehicle present
			// the method returns without doing anything or raising an error.
			DOVehicle vehicle = (GetParameter(extenParams, typeof(DOVehicle)) as DOVehicle);
			if (vehicle != null)
			{
				// A blank registration and a blank VIN together stop the service with a validation
				// message before any remote address is built.
				string regNoVIN = GetRegNoVIN(vehicle);
				if (regNoVIN == null)
					throw new ValidationException(CurrentBRGeneral.GetString("msgVehInfServUnavailVehRegVIN"));

				// Only QueryRemoteSite and RetrieveSelect do anything; any other service type
				// falls through silently.
				if (extenServiceType == ExtenServiceType.QueryRemoteSite)
				{
					// The site address template comes from server settings, with a resource string
					// passed as the second argument. The registration or VIN is URI-escaped before
					// it fills the template's placeholder.
					string uriString = string.Format(Server.ServerSettings.GetServiceAddress("MotorWebWebsiteAddress", CurrentBRGeneral.GetString("uriVehInfMotorWebWebsite")), Uri.EscapeDataString(regNoVIN));
					// Process.Start with a URI opens it in the default browser and returns at
					// once; nothing is written to the result collection on this path.
					Process.Start(uriString);
				}
				else if (extenServiceType == ExtenServiceType.RetrieveSelect)
				{
					//Construct the uri string
					string uriString = string.Format(Server.ServerSettings.GetServiceAddress("MotorWebDownloadAddress", CurrentBRGeneral.GetString("uriVehInfMotorWebDownload")), regNoVIN);
					// Unlike the site address, the key is put into the download template without
					// escaping; all vehicle updates and error records come from RunDownload.
					RunDownload(result, uriString, vehicle);
				}
			}
		}
		
		/// <summary>
		/// Get the registration or vin number
		/// </summary>
		/// <param name="vehicle">The DOVehicle</param>
		/// <returns>The registration or vin number</returns>
		private string GetRegNoVIN(DOVehicle vehicle)
		{
			// The registration number wins over the VIN, and both are trimmed. For example, RegNo
			// "  " and VIN " ABC " return "ABC".
			if (vehicle.RegNo.Trim().Length > 0)
				return vehicle.RegNo.Trim();
			if (vehicle.VIN.Trim().Length > 0)
				return vehicle.VIN.Trim();
			return null;
		}

		/// <summary>
		/// Run the download
		/// </summary>
		/// <param name="result">The DO collection to store the result</param>
		/// <param name="uriString">The uri string</param>
		/// <param name="vehicle">The vehicle DO</param>
		public void RunDownload(DOBaseCollection result, string uriString, DOVehicle vehicle)
		{
			//Get the installed certificates
			X509Store store = new X509Store();
			// The parameterless X509Store is the current user's personal store. It is only read,
			// and it is closed right after the search, because the found collection stays usable
			// afterwards.
			store.Open(OpenFlags.ReadOnly);
			// Certificates are matched by the issuer name held in a resource string. Passing false
			// means expired or untrusted certificates are matched too.
			X509Certificate2Collection certificates = store.Certificates.Find(X509FindType.FindByIssuerName, CurrentBRGeneral.GetString("MotorWebGctgCAName"), false);
			store.Close();
			// With no matching certificate the download is not attempted at all.
			if (certificates.Count == 0)
				throw new ValidationException(CurrentBRGeneral.GetString("msgMotorWebGovtCertMissing"));

			//Retrieve the MotorWeb fuel saver
			FileRetrieverStatus fileRetrieverStatus = FileRetrieverStatus.Unknown;
			string text = null;
			// The retriever is built from the general configuration and given the found
			// certificates with the address. Its status and text come back as out parameters.
			GenericFileRetriever fileRetriever = new GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
			fileRetriever.RetrieveText(uriString, certificates, out fileRetrieverStatus, out text);

			//Process the return text
			if (fileRetrieverStatus == FileRetrieverStatus.Success)
			{
				// If we got a result back
				if (!string.IsNullOrEmpty(text))
				{
					// LoadXml throws on malformed text, so a non-XML reply ends the method before
					// any vehicle field is touched.
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(text);

					XmlNode fsrNode = xmlDoc.DocumentElement.SelectSingleNode("FuelSaverResult");
					XmlNode vehicleNode = xmlDoc.DocumentElement.SelectSingleNode("VehicleDetails");
					// Each child lookup is guarded, because SelectSingleNode returns null for a
					// missing element. A missing parent makes every dependent node null in turn.
					XmlNode vehicleInformation = (vehicleNode != null) ? vehicleNode.SelectSingleNode("VehicleInformation") : null;
					XmlNode salesInformationNode = (vehicleNode != null) ? vehicleNode.SelectSingleNode("SalesInformation") : null;
					XmlNode currentNode = (vehicleInformation != null) ? vehicleInformation.SelectSingleNode("CurrentRego") : null;
					XmlNode previousNode = (vehicleInformation != null) ? vehicleInformation.SelectSingleNode("TransferStatus") : null;
					XmlNode vehicleStatusNode = (vehicleInformation != null) ? vehicleInformation.SelectSingleNode("VehicleStatus") : null;
					XmlNode certDetailsNode = (vehicleInformation != null) ? vehicleInformation.SelectSingleNode("CertDetails") : null;
					XmlNode wofDetailsNode = (vehicleInformation != null) ? vehicleInformation.SelectSingleNode("WofDetails") : null;
					XmlNode roadUserNode = (vehicleInformation != null) ? vehicleInformation.SelectSingleNode("OdometerCheck") : null;
					XmlNode transmissionDetailsNode = (vehicleInformation != null) ? vehicleInformation.SelectSingleNode("EstimatedDistanceInKm") : null;

					XmlNode rreNode = (previousNode != null) ? previousNode.SelectSingleNode("RegoReportEstimate") : null;

					// The text of VehicleModelYear is what the manufacturer lookup below is keyed
					// on.
					string modelNumber = GetChildNodeText(vehicleInformation, "VehicleModelYear");
					string modelName = GetChildNodeText(vehicleInformation, "ModelName");

					//Handle manu / model / variant
					DOLookupExternal manufacturer = CurrentBREnvironment.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer, modelNumber);
					// Lookup failures here and below are added as error records instead of thrown,
					// so the rest of the report is still applied to the vehicle.
					if (manufacturer == null)
					{
						result.Add(GetError("VehInfMotorWeb_ManufacturerNotLocated")); // "Unable to locate Manufacturer"
					}
					else
					{
						vehicle.ManuId = manufacturer.Id;
						// An empty manufacturer id or a blank model name clears both model and
						// variant, so no stale ids from an earlier manufacturer remain.
						if ((vehicle.ManuId == Guid.Empty) || (modelName.Length == 0))
						{
							vehicle.ModelId = Guid.Empty;
							vehicle.VariantId = Guid.Empty;
						}
						else
						{
							DOLookupExternal model = null;
							string modelAndVariant = String.Empty;

							// The model is found by growing prefixes of the model name, and the
							// loop stops at the first (shortest) prefix that resolves to a
							// non-empty id. For example, "COROLLA GX HATCH" tries "COROLLA", then
							// "COROLLA GX", and so on.
							string[] values = modelName.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
							for (int index = 0; (index < values.Length) && (model == null); index++)
							{
								if (modelAndVariant.Length > 0)
									modelAndVariant += " ";
								modelAndVariant += values[index].Trim();

								DOLookupExternal tempModel = CurrentBREnvironment.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleModel, modelAndVariant, false, false, manufacturer);
								if ((tempModel != null) && (tempModel.Id != Guid.Empty))
								{
									model = tempModel;
								}
							}

							// When no prefix matches, model and variant are cleared and an error
							// record is added.
							if (model == null)
							{
								vehicle.ModelId = Guid.Empty;
								vehicle.VariantId = Guid.Empty;
								result.Add(GetError("VehInfMotorWeb_ModelNotLocated")); // "Unable to locate Model"
							}
							else
							{
								vehicle.ModelId = model.Id;

								// The variant is whatever follows the matched model's name length.
								// In the example above, a model named "COROLLA" leaves "GX HATCH"
								// as the variant name.
								string variantName = modelName.Substring(model.Name.Length).Trim();
								if (variantName.Length == 0)
								{
									vehicle.VariantId = Guid.Empty;
								}
								else
								{
									// The variant lookup is scoped to the matched model; the two
									// true flags differ from the model lookup's false, false.
									DOLookupExternal variant = CurrentBREnvironment.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleVariant, variantName, true, true, model);
									vehicle.VariantId = variant.Id;
								}
							}
						}
					}

					//Handle year of manufacture
					vehicle.ManuYear = GetChildNodeInt(vehicleInformation, "ManufactureYear", vehicle.ManuYear);

					// A missing body style leaves BodyStyleId unchanged. Only a non-empty value
					// that fails to resolve produces an error record.
					string bodyStyle = GetChildNodeText(vehicleInformation, "BodyStyle");
					if (!string.IsNullOrEmpty(bodyStyle))
					{
						DOLookupExternal bodyStyleLookup = CurrentBREnvironment.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleBodyStyle, bodyStyle);
						if (bodyStyleLookup != null)
							vehicle.BodyStyleId = bodyStyleLookup.Id;
						else
							result.Add(GetError("VehInfMotorWeb_BodyTypeNotLocated")); // "Unable to locate Body Style"
					}

					//Handle registration number
					vehicle.RegNo = GetChildNodeText(currentNode, "RegoNumber", vehicle.RegNo);

					// The flag follows the registration number just read back, falling back to the
					// existing one when the report has none.
					vehicle.AdminFlagsRegisteredLocal = vehicle.RegNo.Length > 0;

					// A date no later in year than GeneralConstants.MinimumDate counts as absent,
					// so RegYearLocal is only overwritten by a real expiry year.
					DateTime registrationDate = GetChildNodeDateTime(previousNode, "RegoExpiryDate", GeneralConstants.MinimumDate);
					if (registrationDate.Year > GeneralConstants.MinimumDate.Year)
						vehicle.RegYearLocal = registrationDate.Year;

					// VIN, chassis and engine numbers each keep their current value when the
					// report has no matching element.
					vehicle.VIN = GetChildNodeText(vehicleInformation, "ChassisNumber", vehicle.VIN);
					vehicle.ChassisNo = GetChildNodeText(vehicleInformation, "Chassis", vehicle.ChassisNo);
					vehicle.EngineNo = GetChildNodeText(vehicleInformation, "EngineNumber", vehicle.EngineNo);

					// Handle fuel saver details
					DOFuelSaverResult fs = new DOFuelSaverResult();
					// Defaults are the new object's own values, so absent fuel data leaves them at
					// whatever DOFuelSaverResult starts with.
					fs.FuelStars = GetChildNodeInt(fsrNode, "FuelStars", fs.FuelStars);
					fs.YearlyCost = GetChildNodeDecimal(fsrNode, "YearlyFuelCost", fs.YearlyCost);
					fs.FuelConsumption = GetChildNodeDecimal(fsrNode, "FuelConsumption", fs.FuelConsumption);
					fs.Explanation = GetChildNodeText(fsrNode, "Description", fs.Explanation);
					fs.LabelID = GetChildNodeText(fsrNode, "ReferenceNumber", fs.LabelID);

					// The fuel result is attached and dated only when there is some content: a
					// positive star rating, cost or consumption, or a non-blank explanation.
					// Otherwise the vehicle's previous fuel data is left alone.
					if ((fs.FuelStars > 0) || (fs.YearlyCost > 0) || (fs.FuelConsumption > 0) || (fs.Explanation.Trim().Length > 0))
					{
						vehicle.SetFuelSaverResult(fs);
						vehicle.FuelSaverDate = CurrentBREnvironment.GetCurrentDateTime();
					}

					vehicle.Wheelbase = GetChildNodeInt(vehicleInformation, "WheelBase", vehicle.Wheelbase);

					string registeredIn = GetChildNodeText(previousNode, "RegisteredIn");
					if (!string.IsNullOrEmpty(registeredIn))
					{
						// A country name not yet known is created and saved, so later lookups of
						// the same name resolve to this record.
						DOCountry registeredInCountry = SelectCountry(registeredIn);
						if (registeredInCountry == null)
						{
							registeredInCountry = CurrentBREnvironment.CreateCountry();
							registeredInCountry.Name = registeredIn;
							CurrentBREnvironment.SaveCountry(null, registeredInCountry);
						}

						if (registeredInCountry != null)
						{
							vehicle.PrevCountryId = registeredInCountry.Id;
							DOCountry localCountry = SelectLocalCountry();
							// Matching the local country sets the previous-owner type to NZNew;
							// any other country gives ExOverseas.
							if (registeredInCountry.Id == localCountry.Id)
							{
								vehicle.PrevOwnerTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePrevOwnerType, (int)VehiclePrevOwnerType.NZNew).Id;
							}
							else
							{
								vehicle.PrevOwnerTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePrevOwnerType, (int)VehiclePrevOwnerType.ExOverseas).Id;
							}
						}
					}

					vehicle.RegYear = GetChildNodeInt(rreNode, "RegistrationYear", vehicle.RegYear);
					vehicle.PrevOwnerNo = GetChildNodeInt(vehicleInformation, "PreviousOwners", vehicle.PrevOwnerNo);

					// Any positive SecurityInterests count sets the flag; a missing element
					// defaults to 0 and clears it.
					int hasSecurityInterest = GetChildNodeInt(salesInformationNode, "SecurityInterests", 0);
					vehicle.PurchaseFlagsHasSecurityInterest = (hasSecurityInterest > 0);

					string exteriorColour = GetChildNodeText(vehicleInformation, "ExteriorColour");
					if (exteriorColour.Length > 0)
					{
						// The lookup passes true, true, and its Id is used without a null check.
						// The same pattern follows for the second colour, which is looked up in
						// the exterior colour collection and stored in ExtColor2Id.
						DOLookupExternal exteriorColourLookup = CurrentBREnvironment.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, exteriorColour, true, true);
						vehicle.ExtColor1Id = exteriorColourLookup.Id;
					}

					string interiorColour = GetChildNodeText(vehicleInformation, "InteriorColour");
					if (interiorColour.Length > 0)
					{
						DOLookupExternal interiorColourLookup = CurrentBREnvironment.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, interiorColour, true, true);
						vehicle.ExtColor2Id = interiorColourLookup.Id;
					}

					vehicle.DoorNo = GetChildNodeInt(vehicleInformation, "Doors", vehicle.DoorNo);
					vehicle.SeatNo = GetChildNodeInt(vehicleInformation, "Seats", vehicle.SeatNo);

					vehicle.EngineSize = GetChildNodeInt(vehicleInformation, "EngineSize", vehicle.EngineSize);
					// The engine size unit is set to cubic centimetres on every download, whether
					// or not EngineSize was present.
					vehicle.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, (int)VehicleEngineSizeUnit.CublicCentimeter).Id;

					string fuelType = GetChildNodeText(vehicleInformation, "FuelType");
					if (!string.IsNullOrEmpty(fuelType))
					{
						DOLookupExternal lkpFuel = CurrentBREnvironment.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleFuelType, fuelType);
						if (lkpFuel != null)
							vehicle.FuelType1Id = lkpFuel.Id;
						else
							result.Add(GetError("VehInfMotorWeb_FuelTypeNotLocated")); // "Unable to locate Fuel Type"
					}

					// The transmission key is the TransmissionType text with the IsAutomatic
					// attribute value appended directly. For example, text "X" with attribute "Y"
					// gives "XY".
					XmlNode transmissionNode = (transmissionDetailsNode != null) ? transmissionDetailsNode.SelectSingleNode("TransmissionType") : null;
					XmlAttribute transmissionAttribute = (transmissionNode != null) ? transmissionNode.Attributes["IsAutomatic"] : null;
					string transmissionValue = GetChildNodeText(transmissionDetailsNode, "TransmissionType");
					transmissionValue += (transmissionAttribute != null) ? transmissionAttribute.Value : string.Empty;

					// The key is compared case-insensitively with both Name and Reference of every
					// transmission lookup in the admin list for the vehicle class.
					DOBaseCollection list = CurrentBREnvironment.SelectLookupExternalCollectionAdmin(vehicle.VehicleClass, LookupExternalCollection.VehicleTransmission);
					DOLookupExternal transmission = null;
					foreach (DOLookupExternal tempLoopup in list)
					{
						if (tempLoopup.Name.Equals(transmissionValue, StringComparison.InvariantCultureIgnoreCase) ||
							tempLoopup.Reference.Equals(transmissionValue, StringComparison.InvariantCultureIgnoreCase))
						{
							// A later match replaces the held one only while the held one is not
							// applicable. So the first applicable match wins, and with none
							// applicable the last match is kept.
							if ((transmission == null) || (!transmission.IsApplicable))
							{
								transmission = tempLoopup;
							}
						}
					}
					if (transmission != null)
						vehicle.TransmissionId = transmission.Id;
					else
						result.Add(GetError("VehInfMotorWeb_TransmissionTypeNotLocated")); // "Unable to locate Transmission Type"

					//Odometer status
					if (text.Contains("ODOMETERNOTCHECKED"))
						vehicle.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.NotAccuratelyDetermined).Id;
					else if (text.Contains("ODOMETERSOMECHECKED"))
						vehicle.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Inaccurate).Id;
					else
						vehicle.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, (int)VehicleOdometerStatus.Accurrate).Id;

					//Handle odometer readings
					if (vehicleInformation != null)
					{
						// The path is relative to VehicleInformation, so readings elsewhere in the
						// document are ignored.
						XmlNodeList nodes = vehicleInformation.SelectNodes("OdometerReadings/OdometerReading");
						foreach (XmlNode node in nodes)
						{
							int odoReading = GetChildNodeInt(node, "OdometerValue", 0);
							string reason = GetChildNodeText(node, "ReadingType");
							DateTime odoDateTime = GetChildNodeDateTime(node, "ReadingDate", GeneralConstants.MinimumDate);

							// Readings with a zero value or no real date are skipped. Only a
							// ReadingType of "KMS" (any case) counts as kilometres; every other
							// type is recorded in miles.
							if ((odoReading > 0) && (odoDateTime > GeneralConstants.MinimumDate))
							{
								Guid odoUnitId = Guid.Empty;
								if (reason.Equals("KMS", StringComparison.InvariantCultureIgnoreCase))
								{
									odoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Id;
								}
								else
								{
									odoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Mile).Id;
								}

								DOVehicleOdoHis vehodoh = CurrentBRVehicle.CreateVehicleOdoHis(vehicle);
								vehodoh.OdoReading = odoReading;
								vehodoh.OdoUnitId = odoUnitId;
								vehodoh.OdoDate = odoDateTime;
								// The reading is credited to the user that owns the current
								// session.
								vehodoh.CreatedByContact = (DOContactBase)CurrentBRCompany.SelectUser(CurrentUserSession.OwnerId);

								// Readings are de-duplicated by date, so downloading again does
								// not add a second entry for a date already held.
								DOVehicleOdoHis existingReading = vehicle.GetVehicleOdoHis(vehodoh.OdoDate);
								if (existingReading == null)
								{
									vehicle.VehicleOdometers.Add(vehodoh);

									//Update the vehicle odometer values if the odometer reading is more recent
									if (vehodoh.OdoDate > vehicle.OdoDate)
									{
										vehicle.OdoReading = vehodoh.OdoReading;
										vehicle.OdoUnitId = vehodoh.OdoUnitId;
										vehicle.OdoDate = vehodoh.OdoDate;
									}
								}
							}
						}
					}

					//Registration expiry
					vehicle.RegExpiryDate = GetChildNodeDateTime(vehicleStatusNode, "ExpiryDate", vehicle.RegExpiryDate);

					//Check RUC status = COMPLIANT

					string ruc = GetChildNodeText(roadUserNode, "Status");
					// Road user charges apply only when the status reads "Compliant" (any case); a
					// missing status clears the flag.
					vehicle.AdminFlagsRoadUserChargesApply = (ruc != null) && (ruc.Equals("Compliant", StringComparison.InvariantCultureIgnoreCase));
					if (vehicle.AdminFlagsRoadUserChargesApply)
					{
						// The expiry element is read as an integer with 0 as the default, and only
						// while the charges flag is set.
						vehicle.RoadUserEnd = GetChildNodeInt(roadUserNode, "RoadUserExpiryDate", 0);
					}

					//Check whether vehicle fees are owing

					if (text.Contains("DUEFEE"))
					{
						vehicle.AdminFlagsRoadUserChargesOutstanding = true;
					}
					else
					{
						vehicle.AdminFlagsRoadUserChargesOutstanding = false;
					}

					string wofStatus = GetChildNodeText(wofDetailsNode, "Status");
					string certStatus = GetChildNodeText(certDetailsNode, "Status");
					XmlNode testNode = null;

					//Check WOF status = COMPLIANT
					if ((wofStatus != null) && (wofStatus.Equals("Compliant", StringComparison.InvariantCultureIgnoreCase)))
					{
						testNode = wofDetailsNode;
					}

					//Check CERT status = COMPLIANT
					else if ((certStatus != null) && (certStatus.Equals("Compliant", StringComparison.InvariantCultureIgnoreCase)))
					{
						testNode = certDetailsNode;
					}

					//Use WOF type EXPIRYDATE
					if (testNode != null)
					{
						vehicle.COFExpiryDate = GetChildNodeDateTime(testNode, "ExpiryDate", vehicle.COFExpiryDate);
					}

					// Handle purchase costs
					if (vehicleInformation != null)
					{
						DOVehicleExp expense = vehicle.GetVehicleExpenseVehicleCost();

						// A supplier is only derived for non-trade purchases that already have a
						// vehicle-cost expense with no supplier. An existing supplier is never
						// replaced.
						if (((VehiclePurchaseType)vehicle.PurchaseType.Member != VehiclePurchaseType.Trade) && (expense != null) && (expense.SupplierId == Guid.Empty))
						{
							DOContact supplier = null;
							XmlNode originalOwnerNode = vehicleInformation.SelectSingleNode("OriginalOwner");
							if (originalOwnerNode != null)
							{
								string name = GetChildNodeText(originalOwnerNode, "Name");
								if (!string.IsNullOrEmpty(name))
								{
									supplier = CurrentBRCompany.CreateContact(ContactType.Person);
									// Name words are split on spaces. One word becomes the
									// surname; otherwise the first word is the first name, the
									// last word is the surname, and the words between become the
									// middle name joined by spaces. For example, "Ann Marie Smith"
									// gives Ann / Marie / Smith.
									string[] names = name.Trim().Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
									if (names.Length == 1)
									{
										supplier.Name = names[0];
									}
									else if (names.Length > 1)
									{
										supplier.FirstName = names[0];
										supplier.Name = names[names.Length - 1];
										for (int nindex = 1; nindex < (names.Length - 1); nindex++)
										{
											if (supplier.MiddleName.Length > 0)
												supplier.MiddleName += " ";
											supplier.MiddleName += names[nindex];
										}
									}
								}

								if (supplier != null)
								{
									string gender = GetChildNodeText(originalOwnerNode, "Gender");
									if (gender != null)
									{
										// Only "FEMALE" and "MALE" (any case) set a gender; any
										// other value leaves the new contact's default.
										if (gender.Equals("FEMALE", StringComparison.InvariantCultureIgnoreCase))
											supplier.Gender = Gender.Female;
										else if (gender.Equals("MALE", StringComparison.InvariantCultureIgnoreCase))
											supplier.Gender = Gender.Male;
									}

									XmlNodeList nodes = originalOwnerNode.SelectNodes("Address");
									foreach (XmlNode node in nodes)
									{
										// Address nodes without a physical attribute are skipped.
										// When several nodes of the same kind appear, the last one
										// overwrites the earlier fields.
										XmlAttribute xmlAttrib = (node != null) ? node.Attributes["physical"] : null;
										if (xmlAttrib != null)
										{
											string addressLine1 = GetChildNodeText(node, "AddressLine");
											string addressLine2 = GetChildNodeText(node, "AddressLine2");
											string suburb = GetChildNodeText(node, "Suburb");
											string city = GetChildNodeText(node, "City");
											string postCode = GetChildNodeText(node, "PostalCode");

											Guid defaultCityId = Guid.Empty;
											if (!string.IsNullOrEmpty(city))
											{
												// An unresolved city leaves Guid.Empty as the city
												// id, while the other address parts are still
												// copied.
												DOLookupExternal cityLookup = CurrentBREnvironment.SelectLookupExternal(VehicleClass.None, LookupExternalCollection.LocationCity, city, true, true);
												if (cityLookup != null)
													defaultCityId = cityLookup.Id;
											}

											// Only a physical value of "true" (any case) fills the
											// physical address; any other value fills the postal
											// address.
											if (!xmlAttrib.Value.Equals("true", StringComparison.InvariantCultureIgnoreCase))
											{
												supplier.PostalAddress1 = addressLine1;
												supplier.PostalAddress2 = addressLine2;
												supplier.PostalSuburb = suburb;
												supplier.PostalCityId = defaultCityId;
												supplier.PostalPostCode = postCode;
											}
											else
											{
												supplier.PhysicalAddress1 = addressLine1;
												supplier.PhysicalAddress2 = addressLine2;
												supplier.PhysicalSuburb = suburb;
												supplier.PhysicalCityId = defaultCityId;
												supplier.PhysicalPostCode = postCode;
											}
										}
									}
								}
							}

							if (supplier != null)
							{
								// The contact is saved before it is linked, so the expense
								// receives the saved contact's Id.
								CurrentBRCompany.SaveContactBase(null, supplier);
								expense.Supplier = supplier;
								expense.SupplierId = supplier.Id;
							}
							else
							{
								// This error is also added when an OriginalOwner node exists but
								// its name is blank, because no contact is created in that case.
								result.Add(GetError("VehInfMotorWeb_OriginalOwnerVendorNotLocated")); // "Unable to locate Supplier"
							}
						}
					}

					//Imported as Damaged
					if (text.Contains("USEDASHIRE"))
					{
						vehicle.PurchaseFlagsImportedAsDamaged = true;
					}
					else
					{
						vehicle.PurchaseFlagsImportedAsDamaged = false;
					}

					//Re-registered locally
					if (text.Contains("REIMPORTED"))
					{
						vehicle.AdminFlagsReRegisteredLocal = true;
					}
					else
					{
						vehicle.AdminFlagsReRegisteredLocal = false;
					}

					//Populate the vehicle
					CurrentBRVehicle.PopulateVehicle(vehicle);
				}
				else
				{
					// A successful retrieval with empty text is treated as the vehicle details
					// being unavailable.
					throw new ValidationException(CurrentBRGeneral.GetString("msgMotorWebVehicleDetUnavailable"));
				}
			}
			else
			{
				// On any non-success status the retrieved text itself becomes the validation
				// message.
				throw new ValidationException(text);
			}
		}

		/// <summary>
		/// Get the DO lookup for the specified key
		/// </summary>
		/// <param name="key">The language resource key</param>
		/// <returns>The DO lookup representing the result</returns>
		private DOLookupExternal GetError(string key)
		{
			// Only Description is set: the key's text, which the vehicle form lists.
			DOLookupExternal lookup = new DOLookupExternal();
			lookup.Description = CurrentBRGeneral.GetString(key);
			return lookup;
		}
	}
}
