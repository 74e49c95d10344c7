/*
 * Builds import-hold records for purchased vehicles from an HTTP supplier service that returns
 * XML. RunService handles ImportPurchasedVehicles by filling the result collection and then
 * passing it to SaveResults. Prepaid vehicles are fetched first, then booking manifests, and then,
 * for each recent manifest, the vehicles on that voyage. Every fetch shares the same response
 * handling: a failed status throws, an empty body adds nothing, an "Error" root becomes a
 * ValidationException, and a "Result" root produces records through CreateVehicleImpHold.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    public class VehSupNichiboJapan : VehSupBase
    {
        public VehSupNichiboJapan(GarveRo.Core.Common.Session.UserSessionContextBase userSession, Welvorio.Package.Core.DataObjects.DOExtenSpec extenSpec, Welvorio.Utilities.Common.Events.ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler)
        {
        }

        public override void RunService(Welvorio.Package.Core.DataObjects.ExtenServiceType extenServiceType, GarveRo.Core.DataObjects.DOBaseCollection result, params object[] extenParams)
        {
            switch (extenServiceType)
            {
                case Welvorio.Package.Core.DataObjects.ExtenServiceType.ImportPurchasedVehicles:
                    // An exception thrown by the import skips SaveResults, so a failed fetch saves
                    // nothing from this call.
                    RunImportPurchasedVehicles(result);
                    SaveResults(result);
                    break;
            }
        }

        /// <summary>
        /// Both lists go into the same collection, prepaid first. If the prepaid fetch throws, the
        /// pending fetch never runs.
        /// </summary>
        public void RunImportPurchasedVehicles(GarveRo.Core.DataObjects.DOBaseCollection result)
        {
            RunImportPurchasedVehiclesPrePaid(result);
            RunImportPurchasedVehiclesPending(result);
        }

        private void RunImportPurchasedVehiclesPrePaid(GarveRo.Core.DataObjects.DOBaseCollection vehiclesImpHolds)
        {
            // The stored access key is decrypted with the session's encryption key. Username,
            // password and access key are all sent as URL query parameters.
            string accessKey = Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(CurrentBREnvironment.SelectConfigContainer().AccessKeyNichiboJapan, CurrentUserSession.EncryptionKey);
            // The base address comes from the NichiboJapanAddress server setting, with the literal
            // address used as the fallback.
            string endPoint = string.Format(Server.ServerSettings.GetServiceAddress("NichiboJapanAddress", "https://supplier.example/exportpp/") + "AutomaticPayment/getAutomaticPaymentList?userName={0}&password={1}&accesskey={2}", new object[] { ExtenSpec.VehSupParamUsername, ExtenSpec.VehSupParamPassword, accessKey });

            Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus fileRetrieverStatus = Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus.Unknown;
            string result = null;

            Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever fileRetriever = new Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
            fileRetriever.RetrieveText(endPoint, out fileRetrieverStatus, out result);

            // Any status other than Success throws, using the retriever's returned text as the
            // message. A successful but empty body adds no vehicles and raises no error.
            if (fileRetrieverStatus == Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus.Success)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    System.Xml.XmlDocument resultDocument= new System.Xml.XmlDocument();
                    resultDocument.LoadXml(result);

                    // The error children are joined as name-value pairs. For example,
                    // <Error><Code>1</Code><Msg>x</Msg></Error> becomes "Code: 1; Msg: x".
                    if (resultDocument.DocumentElement.Name == "Error")
                    {
                        string message = string.Empty;

                        foreach (System.Xml.XmlNode errorMessageNode in resultDocument.DocumentElement.ChildNodes)
                        {
                            if (message.Length > 0) message += "; ";

                            message += string.Format("{0}: {1}", new object[] { errorMessageNode.Name, errorMessageNode.InnerText });
                        }

                        throw new GarveRo.Core.Common.Exceptions.ValidationException(message);
                    }
                    else if (resultDocument.DocumentElement.Name == "Result")
                    {
                        // Each AutomaticPayment element becomes one hold record. Prepaid records
                        // have no shipping manifest, so null is passed.
                        System.Xml.XmlNodeList vehicleNodes = resultDocument.DocumentElement.SelectNodes("AutomaticPayment");

                        foreach (System.Xml.XmlNode vehicleNode in vehicleNodes)
                        {
                            vehiclesImpHolds.Add(CreateVehicleImpHold(vehicleNode, null));
                        }
                    }
                    else
                    {
                        // A root element that is neither Error nor Result is treated as a failure.
                        throw new GarveRo.Core.Common.Exceptions.ValidationException("Unable to handle content");
                    }
                }
            }
            else
            {
                throw new GarveRo.Core.Common.Exceptions.ValidationException(result);
            }
        }

        private void RunImportPurchasedVehiclesPending(GarveRo.Core.DataObjects.DOBaseCollection vehiclesImpHolds)
        {
            // The booking list request sends username and password only, without the access key.
            string endPoint = string.Format(Server.ServerSettings.GetServiceAddress("NichiboJapanAddress", "https://supplier.example/exportpp/") + "BookingList/getBookingList?userName={0}&password={1}", new object[] { ExtenSpec.VehSupParamUsername, ExtenSpec.VehSupParamPassword });

            Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus fileRetrieverStatus = Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus.Unknown;
            string result = null;

            Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever fileRetriever = new Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
            fileRetriever.RetrieveText(endPoint, out fileRetrieverStatus, out result);

            if (fileRetrieverStatus == Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus.Success)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    System.Xml.XmlDocument resultDocument = new System.Xml.XmlDocument();
                    resultDocument.LoadXml(result);

                    if (resultDocument.DocumentElement.Name == "Error")
                    {
                        string message = string.Empty;

                        foreach (System.Xml.XmlNode errorMessageNode in resultDocument.DocumentElement.ChildNodes)
                        {
                            if (message.Length > 0) message += "; ";

                            message += string.Format("{0}: {1}", new object[] { errorMessageNode.Name, errorMessageNode.InnerText });
                        }

                        throw new GarveRo.Core.Common.Exceptions.ValidationException(message);
                    }
                    else if (resultDocument.DocumentElement.Name == "Result")
                    {
                        System.Xml.XmlNodeList shippingNodes = resultDocument.DocumentElement.SelectNodes("BookingList");

                        foreach (System.Xml.XmlNode shippingNode in shippingNodes)
                        {
                            // The fromYokohama date decides whether a manifest is fetched. When
                            // the element is missing, MinimumDate is used instead.
                            System.DateTime vesselArrivalDate = GetChildNodeDateTime(shippingNode, "fromYokohama", GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate);

                            // A manifest is followed only while its date plus 42 days is later
                            // than the current time. For example, a date 10 days ago gives 32 days
                            // of margin and is fetched; a date 50 days ago is skipped.
                            if (vesselArrivalDate.AddDays(42) > CurrentBREnvironment.GetCurrentDateTime())
                            {
                                RunImportPurchasedVehiclesPending(vehiclesImpHolds, shippingNode);
                            }
                        }
                    }
                    else
                    {
                        throw new GarveRo.Core.Common.Exceptions.ValidationException("Unable to handle content");
                    }
                }
            }
            else
            {
                throw new GarveRo.Core.Common.Exceptions.ValidationException(result);
            }
        }

        private void RunImportPurchasedVehiclesPending(GarveRo.Core.DataObjects.DOBaseCollection vehiclesImpHolds, System.Xml.XmlNode shippingManifestNode)
        {
            // A missing or non-positive voyage number skips the manifest silently, with no request
            // and no error.
            int voyageNo = GetChildNodeInt(shippingManifestNode, "fromYokohamaVoyageNo", 0);

            if (voyageNo > 0)
            {
                // This overload shares the method name but takes a manifest node and queries the
                // vehicle list for that manifest's voyage number.
                string endPoint = string.Format(Server.ServerSettings.GetServiceAddress("NichiboJapanAddress", "https://supplier.example/exportpp/") + "VehicleList/getVehicleList?userName={0}&password={1}&voyageNo={2}", new object[] { ExtenSpec.VehSupParamUsername, ExtenSpec.VehSupParamPassword, voyageNo });

                Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus fileRetrieverStatus = Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus.Unknown;
                string result = null;

                Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever fileRetriever = new Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever(CurrentBREnvironment.SelectConfigGeneral());
                fileRetriever.RetrieveText(endPoint, out fileRetrieverStatus, out result);

                if (fileRetrieverStatus == Welvorio.Package.Core.BusinessRules.FileRetriever.FileRetrieverStatus.Success)
                {
                    if (!string.IsNullOrEmpty(result))
                    {
                        System.Xml.XmlDocument resultDocument = new System.Xml.XmlDocument();
                        resultDocument.LoadXml(result);

                        if (resultDocument.DocumentElement.Name == "Error")
                        {
                            string message = string.Empty;

                            foreach (System.Xml.XmlNode errorMessageNode in resultDocument.DocumentElement.ChildNodes)
                            {
                                if (message.Length > 0) message += "; ";

                                message += string.Format("{0}: {1}", new object[] { errorMessageNode.Name, errorMessageNode.InnerText });
                            }

                            throw new GarveRo.Core.Common.Exceptions.ValidationException(message);
                        }
                        else if (resultDocument.DocumentElement.Name == "Result")
                        {
                            System.Xml.XmlNodeList vehicleNodes = resultDocument.DocumentElement.SelectNodes("Vehicle");

                            foreach (System.Xml.XmlNode vehicleNode in vehicleNodes)
                            {
                                // The manifest node is passed along so each record gets its
                                // arrival date from it.
                                vehiclesImpHolds.Add(CreateVehicleImpHold(vehicleNode, shippingManifestNode));
                            }
                        }
                        else
                        {
                            throw new GarveRo.Core.Common.Exceptions.ValidationException("Unable to handle content");
                        }
                    }
                }
                else
                {
                    throw new GarveRo.Core.Common.Exceptions.ValidationException(result);
                }
            }
        }

        private Welvorio.Package.Core.DataObjects.DOVehicleImpHold CreateVehicleImpHold(System.Xml.XmlNode vehicleNode, System.Xml.XmlNode shippingManifestNode)
        {
            // The record starts from the base hold created for this extension spec and is always
            // classed as New.
            Welvorio.Package.Core.DataObjects.DOVehicleImpHold vehicleImpHold = CurrentBRVehicle.CreateVehicleImpHold(ExtenSpec);
            vehicleImpHold.VehicleClass = Welvorio.Package.Core.DataObjects.VehicleClass.New;

            // The raw XML of the vehicle node is kept as ImportData alongside the parsed fields.
            vehicleImpHold.ImportData = vehicleNode.OuterXml;

            vehicleImpHold.Reference = GetChildNodeText(vehicleNode, "stockNo");
            vehicleImpHold.VehicleStatusDesc = GetChildNodeText(vehicleNode, "vehicleStatus");
            vehicleImpHold.Features = GetChildNodeText(vehicleNode, "equipment");
            vehicleImpHold.Comment = GetChildNodeText(vehicleNode, "comment");

            vehicleImpHold.DeliveryPort = GetChildNodeText(vehicleNode, "deliveryPort");
            vehicleImpHold.VesselName = GetChildNodeText(vehicleNode, "vesselName");
            // The departure date falls back to yokohamaFebDepartDate when departureDate is
            // missing; both fall back to MinimumDate.
            vehicleImpHold.VesselDepartDate = GetChildNodeDateTime(vehicleNode, "departureDate", GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate);

            if (vehicleImpHold.VesselDepartDate == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
            {
                vehicleImpHold.VesselDepartDate = GetChildNodeDateTime(vehicleNode, "yokohamaFebDepartDate", GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate);
            }

            vehicleImpHold.Manu = GetChildNodeText(vehicleNode, "carMaker");
            vehicleImpHold.Model = GetChildNodeText(vehicleNode, "carModel");
            vehicleImpHold.Variant = GetChildNodeText(vehicleNode, "carGrade");
            vehicleImpHold.RegYear = GetChildNodeInt(vehicleNode, "modelYear", 0);
            vehicleImpHold.Description = GetChildNodeText(vehicleNode, "carName");

            // Odometer status is always NotAccuratelyDetermined and the unit is always miles,
            // whatever the supplier sends.
            vehicleImpHold.OdoStatusId = CurrentBREnvironment.SelectLookupInternal(Welvorio.Package.Core.DataObjects.LookupInternalCollection.VehicleOdometerStatus, (int)Welvorio.Package.Core.DataObjects.VehicleOdometerStatus.NotAccuratelyDetermined).Id;
            vehicleImpHold.OdoReading = GetChildNodeInt(vehicleNode, "mileage", 0);
            vehicleImpHold.OdoUnitId = CurrentBREnvironment.SelectLookupInternal(Welvorio.Package.Core.DataObjects.LookupInternalCollection.VehicleOdometerUnit, (int)Welvorio.Package.Core.DataObjects.VehicleOdometerUnit.Mile).Id;
            vehicleImpHold.OdoDate = GetChildNodeDateTime(vehicleNode, "mileageDate", GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate);

            // A missing mileage date falls back to the vessel departure date, which may itself be
            // the fallback value from above.
            if (vehicleImpHold.OdoDate == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
            {
                vehicleImpHold.OdoDate = vehicleImpHold.VesselDepartDate;
            }

            vehicleImpHold.Transmission = GetChildNodeText(vehicleNode, "transmission");

            // Gear count comes from the first digit found in the order 6, 5, 4. For example, "6AT"
            // gives 6. Text with none of these digits leaves TransGears unset.
            if (vehicleImpHold.Transmission.Contains("6"))
            {
                vehicleImpHold.TransGears = 6;
            }
            else if (vehicleImpHold.Transmission.Contains("5"))
            {
                vehicleImpHold.TransGears = 5;
            }
            else if (vehicleImpHold.Transmission.Contains("4"))
            {
                vehicleImpHold.TransGears = 4;
            }

            // Matching ignores case and finds the text anywhere. Automatic is checked first, so
            // text matching both lists becomes Automatic. Text containing "Manual" or "CVT" maps
            // to Manual, and anything else maps to SemiAutomatic.
            if (vehicleImpHold.Transmission.IndexOf("Auto", System.StringComparison.InvariantCultureIgnoreCase) >= 0 || vehicleImpHold.Transmission.IndexOf("AT", System.StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleImpHold.Transmission.IndexOf("ATM", System.StringComparison.InvariantCultureIgnoreCase) >= 0 || vehicleImpHold.Transmission.IndexOf("AUTOMATIC", System.StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                vehicleImpHold.Transmission.IndexOf("AUTOM", System.StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(Welvorio.Package.Core.DataObjects.LookupInternalCollection.VehicleTransmissionType, (int)Welvorio.Package.Core.DataObjects.VehicleTransmissionType.Automatic).Id;
            }
            else if (vehicleImpHold.Transmission.IndexOf("Manual", System.StringComparison.InvariantCultureIgnoreCase) >= 0 || vehicleImpHold.Transmission.IndexOf("CVT", System.StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                vehicleImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(Welvorio.Package.Core.DataObjects.LookupInternalCollection.VehicleTransmissionType, (int)Welvorio.Package.Core.DataObjects.VehicleTransmissionType.Manual).Id;
            }
            else
            {
                vehicleImpHold.TransTypeId = CurrentBREnvironment.SelectLookupInternal(Welvorio.Package.Core.DataObjects.LookupInternalCollection.VehicleTransmissionType, (int)Welvorio.Package.Core.DataObjects.VehicleTransmissionType.SemiAutomatic).Id;
            }

            vehicleImpHold.EngineSize = GetChildNodeInt(vehicleNode, "displacement", 0);
            vehicleImpHold.EngineSizeUnitId = CurrentBREnvironment.SelectLookupInternal(Welvorio.Package.Core.DataObjects.LookupInternalCollection.VehicleEngineSizeUnit, (int)Welvorio.Package.Core.DataObjects.VehicleEngineSizeUnit.CublicCentimeter).Id;

            vehicleImpHold.ExtColor1 = GetChildNodeText(vehicleNode, "bodyColor");
            vehicleImpHold.FuelType1 = GetChildNodeText(vehicleNode, "fuelType");

            vehicleImpHold.ChassisNo = GetChildNodeText(vehicleNode, "chassisNo");

            decimal priceFOB = GetChildNodeDecimal(vehicleNode, "FOB", decimal.Zero);
            decimal priceYen = GetChildNodeDecimal(vehicleNode, "tradingPrice", decimal.Zero);

            // A positive FOB price wins and is stored in USD with the node's rate. Otherwise a
            // positive trading price is stored in JPY with rate 1. If neither is positive, the
            // purchase date, amount and currency are left unset.
            if (priceFOB > decimal.Zero)
            {
                decimal exchangeRate = GetChildNodeDecimal(vehicleNode, "rate", decimal.Zero);

                // The purchase date is taken from the vessel departure date in both price
                // branches.
                vehicleImpHold.PurchaseDate = vehicleImpHold.VesselDepartDate;

                vehicleImpHold.PurchaseAmount = priceFOB;
                vehicleImpHold.PurchaseCurrencyId = CurrentBREnvironment.SelectCurrency("USD").Id;
                vehicleImpHold.PurchaseTaxStatusEnum = Welvorio.Package.Core.DataObjects.TaxStatusEnum.TaxExempt;

                vehicleImpHold.ExchangeRate = exchangeRate;
            }
            else if (priceYen > decimal.Zero)
            {
                vehicleImpHold.PurchaseDate = vehicleImpHold.VesselDepartDate;

                vehicleImpHold.PurchaseAmount = priceYen;
                vehicleImpHold.PurchaseCurrencyId = CurrentBREnvironment.SelectCurrency("JPY").Id;
                vehicleImpHold.PurchaseTaxStatusEnum = Welvorio.Package.Core.DataObjects.TaxStatusEnum.TaxExempt;

                vehicleImpHold.ExchangeRate = 1;
            }

            int flagTaxPaid = GetChildNodeInt(vehicleNode, "taxPaidFlag", 0);

            // A taxPaidFlag of 1 overrides the TaxExempt status set above, and applies even when
            // no price was found.
            if (flagTaxPaid == 1)
            {
                vehicleImpHold.PurchaseTaxStatusEnum = Welvorio.Package.Core.DataObjects.TaxStatusEnum.TaxPaid;
            }

            string[] imagePaths = new string[] { GetChildNodeText(vehicleNode, "path1"), GetChildNodeText(vehicleNode, "path2"), GetChildNodeText(vehicleNode, "path3"), GetChildNodeText(vehicleNode, "path4") };

            vehicleImpHold.AuctionSheet = GetChildNodeText(vehicleNode, "aucSheetPath");

            vehicleImpHold.InspectSheet = GetChildNodeText(vehicleNode, "exporterInspectionPath");

            // A non-empty inspection path gets a MIME type and a label appended, separated by
            // semicolons; the auction sheet path is stored as given.
            if (!string.IsNullOrEmpty(vehicleImpHold.InspectSheet))
            {
                vehicleImpHold.InspectSheet += ";application/pdf;Exporter Inspection";
            }

            vehicleImpHold.ImageNameCSV = string.Empty;

            // Non-empty image paths are joined with commas in order 1 to 4. For example, path1
            // "a", an empty path2 and path3 "c" give "a,c".
            foreach (string imagePath in imagePaths)
            {
                if (!string.IsNullOrEmpty(imagePath))
                {
                    if (vehicleImpHold.ImageNameCSV.Length > 0) vehicleImpHold.ImageNameCSV += ",";

                    vehicleImpHold.ImageNameCSV += imagePath;
                }
            }

            // The arrival date is read from the manifest node's fromYokohama element, the same
            // field used above to filter manifests.
            vehicleImpHold.VesselArrivalDate = GetChildNodeDateTime(shippingManifestNode, "fromYokohama", GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate);

            return vehicleImpHold;
        }
    }
}
