/*
 * Imports purchased vehicles from one supplier feed, adds them to the result collection and then
 * saves them. RunService acts only for the IntegrationImportPurchasedVeh service type. It splits
 * the extension spec's VehSupParamUsername on commas and, for each entry, fetches a document from
 * a configurable service address with that entry as the username query value. Each child of a
 * Vehicles root element is mapped to a DOVehicleImpHold. SaveResults is reached only after every
 * entry has been fetched and mapped, so an exception from any entry skips the save for the whole
 * batch. The purchase currency is always USD.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Welvorio.Package.Core.BusinessRules.FileRetriever;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Constants;
using Welvorio.Utilities.Common.Events;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    /// <summary>
    /// Dolphin Shipping
    /// </summary>
    public class VehSupDolphinShipping : VehSupBase
    {
        #region Overrided Methods

        public VehSupDolphinShipping(UserSessionContextBase userSession,
            DOExtenSpec extenSpec,
            ProgressEventHandler progressEventHandler)
            : base(userSession, extenSpec, progressEventHandler)
        {
        }


        /// <summary>
        /// Run the service.
        /// </summary>
        /// <param name="extenServiceType">Extension service type</param>
        /// <param name="result">Expected result</param>
        /// <param name="extenParams">Addtional parameters</param>
        public override void RunService(ExtenServiceType extenServiceType, GarveRo.Core.DataObjects.DOBaseCollection result, params object[] extenParams)
        {
            // Any other service type returns at once and leaves result untouched.
            if (extenServiceType == ExtenServiceType.IntegrationImportPurchasedVeh)
            {
                RunImportPurchasedVehicles(result);

                // Runs only after the import loop finishes without throwing. A failure on any
                // entry skips this call, even though records from earlier entries are already in
                // result.
                SaveResults(result);
            }
        }

        #endregion

        #region Import Purchased Vehicles

        /// <summary>
        /// Run import purchased vehicles
        /// </summary>
        /// <param name="result">Expected result</param>
        public void RunImportPurchasedVehicles(DOBaseCollection result)
        {
            // This public entry point only fills result and does not save it. Saving happens only
            // through RunService.
            ImportPurchasedVehicles(result);
        }

        /// <summary>
        /// Import purchased vehicles
        /// </summary>
        /// <param name="result">Expected result</param>
        private void ImportPurchasedVehicles(DOBaseCollection result)
        {
            // RemoveEmptyEntries drops blank items, so "a,,b" yields two entries. Entries are not
            // trimmed, so " b" is used with its leading space. An empty setting yields no
            // requests.
            string[] strURLs = base.ExtenSpec.VehSupParamUsername.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string strURL in strURLs)
            {
                // Records from all entries accumulate in the same result collection, in entry
                // order. A throw on one entry stops the loop before any later entries are fetched.
                ImportPurchasedVehicles(result, strURL);
            }
        }

        /// <summary>
        /// Import purchased vehicles
        /// </summary>
        /// <param name="result">Expected result</param>
        /// <param name="username">Username</param>
        private void ImportPurchasedVehicles(DOBaseCollection result, string username)
        {
            // The base address is read from server settings under the named key, and the literal
            // is used when none is configured. The entry is appended as the username query value.
            string strURL = string.Format(Server.ServerSettings.GetServiceAddress("DolphinShippingAddress", "https://europe-west1-dolphin-veh-import.cloudfunctions.net/") + "VehiclesJson?username={0}", username);
            FileRetrieverStatus status = FileRetrieverStatus.Unknown;
            string retrievedData = null;
            // A new retriever is built for each entry from the general configuration.
            GenericFileRetriever retriever = new GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
            retriever.RetrieveText(strURL, out status, out retrievedData);

            // Any status other than Success throws a ValidationException whose message is whatever
            // text the retriever put in retrievedData.
            if (status == FileRetrieverStatus.Success)
            {
                // A successful but null or empty response adds no records and raises no error.
                if (!string.IsNullOrEmpty(retrievedData))
                {
                    XmlDocument document = new XmlDocument();
                    // LoadXml throws XmlException on malformed text. That exception propagates the
                    // same way as the validation failures.
                    document.LoadXml(retrievedData);

                    // The root element name must be exactly Vehicles, compared case-sensitively.
                    // Any other root rejects the whole response for that entry.
                    if (document.DocumentElement.Name == "Vehicles")
                    {
                        XmlNodeList nodeList = document.DocumentElement.ChildNodes;

                        foreach (XmlNode node in nodeList)
                        {
                            // Each child node of the root becomes one record, so a root with three
                            // vehicle elements adds three records.
                            result.Add(SetDataObjectImportPurchasedVehicles(node));
                        }
                    }
                    else
                    {
                        throw new ValidationException("The xml is not in the expecting format.");
                    }
                }
            }
            else
            {
                throw new ValidationException(retrievedData);
            }
        }

        /// <summary>
        /// Set the values for DOVehicleImpHold
        /// </summary>
        /// <param name="node">Node</param>
        /// <returns>DOVehicleImpHold</returns>
        private DOVehicleImpHold SetDataObjectImportPurchasedVehicles(XmlNode node)
        {
            // CreateVehicleImpHold supplies the starting object. Any field that is not assigned
            // below keeps the value it set.
            var vehicleData = CurrentBRVehicle.CreateVehicleImpHold(base.ExtenSpec);

            vehicleData.VehicleClass = VehicleClass.PassengerVehicle;
            // The raw XML of the vehicle element is stored alongside the mapped fields.
            vehicleData.ImportData = node.OuterXml;
            vehicleData.Reference = GetChildNodeText(node, "StockReference").Trim();
            vehicleData.VesselName = GetChildNodeText(node, "VesselName").Trim();
            vehicleData.DeliveryPort = GetChildNodeText(node, "DeliveryPort").Trim();
            // GeneralConstants.MinimumDate is passed as the third argument for both vessel dates,
            // the same as for the purchase date further down.
            vehicleData.VesselDepartDate = GetChildNodeDateTime(node, "VesselDepartDate", GeneralConstants.MinimumDate);
            vehicleData.VesselArrivalDate = GetChildNodeDateTime(node, "VesselArrivalDate", GeneralConstants.MinimumDate);
            vehicleData.VehicleStatusDesc = GetChildNodeText(node, "VehicleStatus").Trim();

            // RegYear, EngineSize and DoorNo pass their current values from the created object as
            // the third argument, whereas dates and amounts pass fixed constants.
            vehicleData.RegYear = GetChildNodeInt(node, "DateOfRegistration", vehicleData.RegYear);
            vehicleData.Manu = GetChildNodeText(node, "Make").Trim();
            vehicleData.Model = GetChildNodeText(node, "Model").Trim();
            vehicleData.Variant = GetChildNodeText(node, "Description").Trim();
            vehicleData.ChassisNo = GetChildNodeText(node, "VIN").Trim();
            vehicleData.ExtColor1 = GetChildNodeText(node, "Colour").Trim();
            vehicleData.EngineSize = GetChildNodeInt(node, "CC", vehicleData.EngineSize);
            // The engine size unit is always the lookup with code 10, whatever the feed says.
            vehicleData.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineSizeUnit, 10).Id;
            vehicleData.FuelType1 = GetChildNodeText(node, "Fuel").Trim();
            vehicleData.Transmission = GetChildNodeText(node, "Transmission").Trim();

            // Contains is ordinal and case-sensitive, so "6-Speed Manual" gives 6 but "6-speed"
            // matches nothing, and TransGears then keeps its prior value. The checks run from 6
            // down, and the first match wins.
            if (vehicleData.Transmission.Contains("6-Speed"))
            {
                vehicleData.TransGears = 6;
            }
            else if (vehicleData.Transmission.Contains("5-Speed"))
            {
                vehicleData.TransGears = 5;
            }
            else if (vehicleData.Transmission.Contains("4-Speed"))
            {
                vehicleData.TransGears = 4;
            }

            // Matching is by case-insensitive substring, and branch order settles overlaps.
            // "Manual 4WD" stops at the first branch with code 20 rather than 30. "Automatic"
            // reaches code 10 through "auto". Text matching no branch, including an empty element,
            // also gets code 20.
            if (vehicleData.Transmission.IndexOf("manual", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("man.", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 20).Id;
            }
            else if (vehicleData.Transmission.IndexOf("auto.", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("auto", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("shift", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 10).Id;
            }
            else if (vehicleData.Transmission.IndexOf("4x4", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleData.Transmission.IndexOf("4WD", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 30).Id;
            }
            else
            {
                vehicleData.TransTypeId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, 20).Id;
            }

            vehicleData.DoorNo = GetChildNodeInt(node, "Doors", vehicleData.DoorNo);

            // Commas and periods are both stripped as separators, so "123,456" becomes 123456 and
            // "1234.5" becomes 12345.
            string odometerReading = GetChildNodeText(node, "Odometer").Trim();
            odometerReading = odometerReading.Replace(",", string.Empty);
            odometerReading = odometerReading.Replace(".", string.Empty);
            int vehicleOdometr = 0;
            // On failure TryParse sets the output to 0. Text such as "45000 km", an empty element,
            // or a number above int.MaxValue therefore gives a reading of 0.
            int.TryParse(odometerReading, out vehicleOdometr);

            vehicleData.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerStatus, 10).Id;
            vehicleData.OdoReading = vehicleOdometr;
            vehicleData.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleOdometerUnit, 10).Id;
            // Reuses the vessel departure date assigned above, so this line must stay after that
            // assignment.
            vehicleData.OdoDate = vehicleData.VesselDepartDate;

            List<string> imageURLs = new List<string>();
            // Only one image element is read. The loop below still builds a comma-joined list, so
            // the CSV ends up either empty or holding that single URL.
            imageURLs.Add(GetChildNodeText(node, "ImageUrl").Trim());

            vehicleData.ImageNameCSV = string.Empty;

            foreach (string imageURL in imageURLs)
            {
                if (!string.IsNullOrEmpty(imageURL))
                {
                    if (vehicleData.ImageNameCSV.Length > 0)
                    {
                        vehicleData.ImageNameCSV += ",";
                    }

                    vehicleData.ImageNameCSV += imageURL;
                }
            }

            vehicleData.PurchaseDate = GetChildNodeDateTime(node, "PurchasedDate", GeneralConstants.MinimumDate);
            vehicleData.PurchaseAmount = GetChildNodeDecimal(node, "PurchaseAmount", decimal.Zero);
            // The purchase currency is fixed to USD for every record, whatever the feed contains.
            vehicleData.PurchaseCurrencyId = CurrentBREnvironment.SelectCurrency("USD").Id;

            string purchasedTaxStatus = GetChildNodeText(node, "PurchaseTaxStatus").Trim();

            // Compared after trimming, as an exact case-insensitive match. "Export" maps to
            // RetailSale and "LOCAL" to Applicable. Anything else, including an empty element,
            // maps to Excluded.
            if (purchasedTaxStatus.Equals("export", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.PurchaseTaxStatusEnum = TaxStatusEnum.RetailSale;
            }
            else if (purchasedTaxStatus.Equals("local", StringComparison.InvariantCultureIgnoreCase))
            {
                vehicleData.PurchaseTaxStatusEnum = TaxStatusEnum.Applicable;
            }
            else
            {
                vehicleData.PurchaseTaxStatusEnum = TaxStatusEnum.Excluded;
            }

            return vehicleData;
        }
        #endregion
    }
}
