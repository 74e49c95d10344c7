/*
 * Imports vehicle stock from a remote feed into the local vehicle store. InitializeImport
 * downloads the whole vehicle collection once from a URL in the import spec and caches it.
 * GetVehicleCount and ImportVehicle then read that cached collection by index, so InitializeImport
 * must run first. ImportVehicle finds an existing vehicle or creates one, maps the feed fields
 * through lookups, attaches up to 20 images and saves the vehicle. Sales are not imported: the
 * sale count is zero and ImportSale returns null.
 */
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.DealerBaseService;
using System;
using System.Linq;

namespace Welvorio.Package.Core.BusinessRules.Import.ImportManagers
{
    /// <summary>
    /// Feed-specific subclass of ImportManagerBase; it relies on the base for the session, the
    /// business-rule objects, SelectLookupExternal, SendMessage and the counter updates.
    /// </summary>
    public class ImportManagerDealerbase : ImportManagerBase
    {
        #region Class variables
        /// <summary>
        /// Holds the collection fetched in InitializeImport; it stays null until that call, and
        /// every per-vehicle call reads from it.
        /// </summary>
        private VehicleProxyCollection vehicleProxyCollection;
        #endregion

        #region Private Properties
        /// <summary>
        /// Plain wrapper over the field with no extra logic; all reads and writes in this class go
        /// through it.
        /// </summary>
        private VehicleProxyCollection VehicleProxCollection
        {
            get
            {
                return this.vehicleProxyCollection;
            }

            set
            {
                this.vehicleProxyCollection = value;
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Adds no state of its own; the session and import spec are handed to the base, which
        /// exposes them as CurrentUserSession and ImportSpec.
        /// </summary>
        public ImportManagerDealerbase(UserSessionContextBase userSession, DOImportSpec importSpec)
            : base(userSession, importSpec) { }
        #endregion

        #region Public methods
        public override void InitializeImport()
        {
            // The feed URL is taken from index 1 of the import source array, so the spec must
            // supply at least two entries or this line throws.
            string url = this.ImportSpec.ImportSourceArray[1];

            // Requests use the default web proxy unless the export spec turns it off.
            bool useDefaultWebProxy = true;
            // The export spec is only read when the session has a non-empty connection string;
            // with an empty one the default proxy stays in use.
            if (this.CurrentUserSession.ConnectionString.Length > 0)
            {
                DOExportSpec exportSpec = this.CurrentBRInterface.SelectExportSpec(ExtenSpecKey.DealerBase);
                if (exportSpec.PersistTypeHTTPDoNotUseDefaultProxy)
                {
                    useDefaultWebProxy = false;
                }
            }
            // The helper gets the URL and the proxy choice, and one call returns every vehicle in
            // the feed.
            DealerBaseHelper dealerBaseHelper = new DealerBaseHelper(url, useDefaultWebProxy);
            this.VehicleProxCollection = dealerBaseHelper.GetVehicleCollection();
        }

        public override void FinalizeImport()
        {
            // Runs once after all vehicles, passing true for both counter flags to the base.
            this.UpdateCounters(true, true);
        }

        public override int GetVehicleCount()
        {
            // Throws if InitializeImport has not run, because the collection is still null.
            return this.VehicleProxCollection.Vehicles.Length;
        }

        /// <summary>
        /// i is an index into the cached Vehicles array and must be below GetVehicleCount. Existing
        /// or new, the vehicle is updated only from feed fields that hold a usable value, then
        /// saved.
        /// </summary>
        public override DOVehicle ImportVehicle(int i)
        {
            VehicleProxy vehicleProxy = this.VehicleProxCollection.Vehicles[i];

            // This configuration is used below only for the default vehicle class when the
            // category is not recognised.
            DOConfigGeneral configGeneral = this.CurrentBREnvironment.SelectConfigGeneral();

            // Check to see if the vehicle already exists
            DOVehicle vehicle = null;

            int stockNudmber = 0;
            // TryParse leaves 0 on failure, so "1234" gives 1234 while "A12" or an empty value
            // gives 0; a parsed "-5" also fails the positive test below.
            int.TryParse(vehicleProxy.Vehicle.StockNumber, out stockNudmber);

            if (vehicle == null)
            {
                // A positive stock number is looked up as a number; any other value is looked up
                // by its raw text.
                if (stockNudmber > 0)
                {
                    vehicle = this.CurrentBRVehicle.SelectVehicle(stockNudmber, true);
                }
                else
                {
                    vehicle = this.CurrentBRVehicle.SelectVehicle(vehicleProxy.Vehicle.StockNumber, true);
                }
            }

            if (vehicle == null)
            {
                // Second match on registration, VIN or chassis, tried only when at least one is
                // non-blank. All three are trimmed here without a null check, so the feed must
                // supply them as strings.
                if (vehicleProxy.Vehicle.Registration.Trim().Length > 0 || vehicleProxy.Vehicle.VinNumber.Trim().Length > 0 || vehicleProxy.Vehicle.ChassisNumber.Trim().Length > 0)
                {
                    vehicle = this.CurrentBRVehicle.SelectVehicle(vehicleProxy.Vehicle.Registration.Trim(), vehicleProxy.Vehicle.VinNumber.Trim(), vehicleProxy.Vehicle.ChassisNumber.Trim(), true);
                }
            }

            // No match by stock number or identifiers, so a new vehicle is built, starting with
            // its class.
            if (vehicle == null)
            {
                // The default enum value means "not recognised" until a category name below sets a
                // class.
                VehicleClass vehicleClass = default(VehicleClass);
                if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.CategoryName))
                {
                    // Category names must match a whole name, ignoring case; partial names fall
                    // through to the default.
                    if (vehicleProxy.Vehicle.CategoryName.Equals("Motorcycle", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicleClass = VehicleClass.Motorcycle;
                    }
                    else if (vehicleProxy.Vehicle.CategoryName.Equals("Boat", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicleClass = VehicleClass.Boat;
                    }
                    else if (vehicleProxy.Vehicle.CategoryName.Equals("Car/Van", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Car/Van is split by type name, with Van tested before Sports. "Panel
                        // Van" gives Van, "Sports Van" also gives Van, and "Sedan" leaves the
                        // class unrecognised.
                        if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.VehicleTypeName))
                        {
                            if (vehicleProxy.Vehicle.VehicleTypeName.IndexOf("Van", StringComparison.InvariantCultureIgnoreCase) >= 0)
                            {
                                vehicleClass = VehicleClass.Van;
                            }
                            else if (vehicleProxy.Vehicle.VehicleTypeName.IndexOf("Sports", StringComparison.InvariantCultureIgnoreCase) >= 0)
                            {
                                vehicleClass = VehicleClass.Sports;
                            }
                        }
                    }
                    else if (vehicleProxy.Vehicle.CategoryName.Equals("Light Commercial", StringComparison.InvariantCultureIgnoreCase) || vehicleProxy.Vehicle.CategoryName.Equals("LCV", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicleClass = VehicleClass.LightCommercial;
                    }
                    else if (vehicleProxy.Vehicle.CategoryName.Equals("Truck", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicleClass = VehicleClass.Truck;
                    }
                    else if (vehicleProxy.Vehicle.CategoryName.Equals("Agricultural", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicleClass = VehicleClass.Ag;
                    }
                    else if (vehicleProxy.Vehicle.CategoryName.Equals("RV/Motorhome", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicleClass = VehicleClass.Motorhome;
                    }
                }

                // Reached for an unknown or blank category, and for Car/Van without a Van or
                // Sports type. The message is sent and the configured default class is used.
                if (vehicleClass == default(VehicleClass))
                {
                    SendMessage(string.Format("Unknown vehicle class name, '{0}'", vehicleProxy.Vehicle.CategoryName));
                    vehicleClass = configGeneral.DefaultVehicleClass;
                }

                // New vehicles are always created as trade purchases for the session's owner
                // company.
                vehicle = this.CurrentBRVehicle.CreateVehicle(vehicleClass, VehiclePurchaseType.Trade, this.CurrentUserSession.OwnerCompanyId);

                // Only a positive parsed stock number becomes StockNo; non-numeric text is kept in
                // CustomField1 instead.
                if (stockNudmber > 0)
                {
                    vehicle.StockNo = stockNudmber;
                }
                else if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.StockNumber))
                {
                    //Applications add ons and integrations can use the CustomField 1 with the reference number from the Dealerbase source.
                    vehicle.CustomField1 = vehicleProxy.Vehicle.StockNumber;
                }
            }

            DOContactBase dealership = null;
            // From here on, fields apply to matched and new vehicles alike.
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.TradingName))
            {
                // The dealership is matched by trimmed, case-insensitive trading name among the
                // admin dealerships.
                dealership = this.CurrentBRCompany.SelectDealershipsAdmin().GetFirstItem<DOContactBase>(x => x.Name.Trim().Equals(vehicleProxy.Vehicle.TradingName.Trim(), StringComparison.InvariantCultureIgnoreCase));
            }
            // With no trading name or no match, the import spec's target dealership owns the
            // vehicle, so an existing vehicle can be moved to it.
            vehicle.CompanyId = dealership != null ? dealership.ContactId : this.ImportSpec.TargetDealership.ContactId;

            // Blank feed values are skipped, so they never clear what an existing vehicle already
            // holds.
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.VinNumber))
            {
                vehicle.VIN = vehicleProxy.Vehicle.VinNumber.Trim();
            }
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.ChassisNumber))
            {
                vehicle.ChassisNo = vehicleProxy.Vehicle.ChassisNumber.Trim();
            }
            DOLookupExternal bodyStyleLookup = null;
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.VehicleTypeName))
            {
                string vehicleTypeName = vehicleProxy.Vehicle.VehicleTypeName.Trim();
                // This one long type name is shortened to "SUV" before the lookup; other names are
                // used as given.
                if (vehicleTypeName.Equals("Sport Utility Vehicle", StringComparison.InvariantCultureIgnoreCase))
                {
                    vehicleTypeName = "SUV";
                }
                bodyStyleLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.BodyStyle, vehicleTypeName, true, true, null);
                vehicle.BodyStyleId = bodyStyleLookup.Id;
            }
            // A lookup whose Code is empty counts as unmapped: its Id is still assigned, and a
            // message reports the type name.
            if (bodyStyleLookup != null && bodyStyleLookup.Code.Length == 0)
            {
                SendMessage(string.Format("Unknown vehicle type name, '{0}'", vehicleProxy.Vehicle.VehicleTypeName.Trim()));
            }
            // Only a positive year is stored; a null or zero year leaves ManuYear unchanged.
            if (vehicleProxy.Vehicle.Year.HasValue)
            {
                if (vehicleProxy.Vehicle.Year.Value > 0)
                {
                    vehicle.ManuYear = (int)vehicleProxy.Vehicle.Year.Value;
                }
            }
            // The lookups chain: the manufacturer lookup is the parent for the model, and the
            // model is the parent for the variant. A model is only looked up when a manufacturer
            // is present, and a variant only when a model is present.
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.ManufacturerName))
            {
                DOLookupExternal manufacturerLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Manufacturer, vehicleProxy.Vehicle.ManufacturerName.Trim(), true, true, null);
                vehicle.ManuId = manufacturerLookup.Id;

                if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.ModelName))
                {
                    DOLookupExternal modelLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Model, vehicleProxy.Vehicle.ModelName.Trim(), true, true, manufacturerLookup);
                    vehicle.ModelId = modelLookup.Id;

                    if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.ModelDetail))
                    {
                        DOLookupExternal modelDetailLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Variant, vehicleProxy.Vehicle.ModelDetail.Trim(), true, true, modelLookup);
                        vehicle.VariantId = modelDetailLookup.Id;
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.FuelType))
            {
                // Any failure in the fuel lookup clears FuelType1Id to Guid.Empty and sends a
                // message, so the vehicle import continues.
                try
                {
                    DOLookupExternal fuelTypeLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.FuelType, vehicleProxy.Vehicle.FuelType.Trim(), true, true, null);
                    vehicle.FuelType1Id = fuelTypeLookup.Id;
                }
                catch
                {
                    vehicle.FuelType1Id = Guid.Empty;
                    SendMessage(string.Format("Fuel type, '{0}' not supported", vehicleProxy.Vehicle.FuelType.Trim()));
                }
            }
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.Transmission))
            {
                string transmission = vehicleProxy.Vehicle.Transmission.Trim();
                // Feed transmission names are rewritten to local names, ignoring case; others pass
                // through trimmed.
                if (transmission.Equals("Lcvp", StringComparison.InvariantCultureIgnoreCase))
                {
                    transmission = "LCPV";
                }
                else if (transmission.Equals("Other Transmission", StringComparison.InvariantCultureIgnoreCase))
                {
                    transmission = "Other";
                }
                else if (transmission.Equals("Autom/M", StringComparison.InvariantCultureIgnoreCase))
                {
                    transmission = "Auto";
                }

                // Local category name stored on the transmission lookup. It is found by
                // case-sensitive Contains, with Unknown tested first: "Automatic 6 speed" gives
                // "Automatic", while "Auto" (from "Autom/M") and "automatic" give an empty string.
                string CustomField1 = string.Empty;

                if (transmission.Contains("Unknown"))
                {
                    CustomField1 = "Unknown";
                }
                else if (transmission.Contains("Manual"))
                {
                    CustomField1 = "Manual";
                }
                else if (transmission.Contains("Automatic"))
                {
                    CustomField1 = "Automatic";
                }
                else if (transmission.Contains("CVT"))
                {
                    CustomField1 = "CVT";
                }

                try
                {
                    // Unlike the other lookups, this one passes false as the fifth argument. The
                    // derived category is then written onto the lookup and the lookup is saved
                    // again on every imported vehicle that has a transmission.
                    DOLookupExternal transmissionLookup = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Transmission, transmission, true, false, null);
                    transmissionLookup.CustomField1 = CustomField1;
                    this.CurrentBREnvironment.SaveLookupExternal(null, transmissionLookup);

                    vehicle.TransmissionId = transmissionLookup.Id;
                    // An empty Code is reported as not available, yet the Id is still assigned;
                    // only an exception resets the Id to Guid.Empty.
                    if (transmissionLookup.Code.Length == 0)
                    {
                        SendMessage(string.Format("transmission type, '{0}' not available", transmission));
                    }
                }
                catch
                {
                    vehicle.TransmissionId = Guid.Empty;
                    SendMessage(string.Format("transmission type, '{0}' not available", transmission));
                }
            }
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.Registration))
            {
                // A non-blank registration is stored trimmed and also marks the vehicle as
                // registered locally.
                vehicle.RegNo = vehicleProxy.Vehicle.Registration.Trim().ToString();
                vehicle.AdminFlagsRegisteredLocal = true;
            }
            if (vehicleProxy.Vehicle.Odometer.HasValue)
            {
                if (vehicleProxy.Vehicle.Odometer.Value > 0)
                {
                    // Each positive reading adds a new history entry dated now, so re-importing an
                    // existing vehicle appends another entry. The vehicle's current odometer
                    // fields are copied from that entry.
                    DOVehicleOdoHis vehicleOdometer = this.CurrentBRVehicle.CreateVehicleOdoHis(vehicle);
                    vehicleOdometer.OdoReading = vehicleProxy.Vehicle.Odometer.Value;
                    vehicleOdometer.OdoUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.OdoUnit, 10).Id;
                    vehicleOdometer.OdoDate = this.CurrentBREnvironment.GetCurrentDateTime();
                    vehicle.VehicleOdometers.Add(vehicleOdometer);
                    vehicle.OdoReading = vehicleOdometer.OdoReading;
                    vehicle.OdoUnitId = vehicleOdometer.OdoUnitId;
                    vehicle.OdoDate = vehicleOdometer.OdoDate;
                    vehicle.OdoStatusId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.OdoStatus, 10).Id;
                }
            }
            // Only a positive cc rating is stored, cast to int, and given the engine size unit
            // looked up with code 10.
            if (vehicleProxy.Vehicle.CcRating.HasValue)
            {
                if (vehicleProxy.Vehicle.CcRating.Value > 0)
                {
                    vehicle.EngineSize = (int)vehicleProxy.Vehicle.CcRating.Value;
                    vehicle.EngineSizeUnitId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.EngineSizeUnit, 10).Id;
                }
            }
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.ExtColour))
            {
                string extColourStr = vehicleProxy.Vehicle.ExtColour.Trim();
                string extColorName1Str = null;
                string extColorName2Str = null;
                // Splitting on "/" with empty entries removed: "Red/Black" gives Red and Black,
                // "Red/Black/White" ignores White, and "/Blue" gives only Blue as the first
                // colour.
                if (extColourStr.Contains("/"))
                {
                    string[] extColourArray = extColourStr.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
                    extColorName1Str = (extColourArray.Length > 0 ? extColourArray[0].Trim() : null);
                    extColorName2Str = (extColourArray.Length > 1 ? extColourArray[1].Trim() : null);
                }
                else
                {
                    extColorName1Str = extColourStr;
                }

                // Each colour part that remains gets its own colour lookup; a missing second part
                // leaves ExtColor2Id unchanged.
                if (!string.IsNullOrEmpty(extColorName1Str))
                {
                    DOLookupExternal colourLookup1 = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Colour, extColorName1Str, true, true, null);
                    vehicle.ExtColor1Id = colourLookup1.Id;
                }
                if (!string.IsNullOrEmpty(extColorName2Str))
                {
                    DOLookupExternal colourLookup2 = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Colour, extColorName2Str, true, true, null);
                    vehicle.ExtColor2Id = colourLookup2.Id;
                }
            }
            // Each positive price is stored with a fixed tax status. Its tax is recalculated from
            // the amount, the vehicle's tax rate and the tax amount held before this call.
            if (vehicleProxy.Vehicle.RetailPrice.HasValue)
            {
                if (vehicleProxy.Vehicle.RetailPrice.Value > 0.0m)
                {
                    vehicle.RetailPriceAmount = vehicleProxy.Vehicle.RetailPrice.Value;
                    vehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.NonGSTFreeAuto;
                    vehicle.RetailPriceTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicle.RetailPriceTaxStatusEnum, vehicle.RetailPriceAmount, vehicle.PriceTaxRate, vehicle.RetailPriceTaxAmount);
                }
            }
            if (vehicleProxy.Vehicle.SalePrice.HasValue)
            {
                if (vehicleProxy.Vehicle.SalePrice.Value > 0.0m)
                {
                    // The feed's sale price goes into the Other1 price slot.
                    vehicle.Other1PriceAmount = vehicleProxy.Vehicle.SalePrice.Value;
                    vehicle.Other1PriceTaxStatusEnum = TaxStatusEnum.NonGSTFreeAuto;
                    vehicle.Other1PriceTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicle.Other1PriceTaxStatusEnum, vehicle.Other1PriceAmount, vehicle.PriceTaxRate, vehicle.Other1PriceTaxAmount);
                }
            }
            if (vehicleProxy.Vehicle.WholesalePrice.HasValue)
            {
                if (vehicleProxy.Vehicle.WholesalePrice.Value > 0.0m)
                {
                    vehicle.WholesalePriceAmount = vehicleProxy.Vehicle.WholesalePrice.Value;
                    vehicle.WholesalePriceTaxStatusEnum = TaxStatusEnum.NonGSTFreeAuto;
                    vehicle.WholesalePriceTaxAmount = this.CurrentBREnvironment.CalculateTax(vehicle.WholesalePriceTaxStatusEnum, vehicle.WholesalePriceAmount, vehicle.PriceTaxRate, vehicle.WholesalePriceTaxAmount);
                }
            }
            // Only a positive seat count is stored, cast to int.
            if (vehicleProxy.Vehicle.Seats.HasValue)
            {
                if (vehicleProxy.Vehicle.Seats.Value > 0)
                {
                    vehicle.SeatNo = (int)vehicleProxy.Vehicle.Seats.Value;
                }
            }
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.Comments))
            {
                // Line breaks in the comments, including the HTML-escaped form, become
                // Environment.NewLine.
                vehicle.Description = vehicleProxy.Vehicle.Comments.Trim().Replace("&lt;br /&gt;", Environment.NewLine).Replace("<br />", Environment.NewLine).Replace("<br>", Environment.NewLine);
            }
            if (!string.IsNullOrWhiteSpace(vehicleProxy.Vehicle.FeatureString))
            {
                string featureString = vehicleProxy.Vehicle.FeatureString.Trim();

                // Feature text is passed trimmed to the base feature handling.
                this.ApplyVehilceFeatures(vehicle, featureString);
            }

            // These flags are copied whenever present, so an explicit false clears them on an
            // existing vehicle.
            if (vehicleProxy.Vehicle.IsDamaged.HasValue)
            {
                vehicle.PurchaseFlagsImportedAsDamaged = vehicleProxy.Vehicle.IsDamaged.Value;
            }
            if (vehicleProxy.Vehicle.IsNew.HasValue)
            {
                vehicle.PurchaseFlagsIsBrandNew = vehicleProxy.Vehicle.IsNew.Value;
            }
            // Deck length is set here first and then overwritten by Length below when both are
            // positive; Height fills DeckHeight.
            if (vehicleProxy.Vehicle.DeckLength.HasValue)
            {
                if (vehicleProxy.Vehicle.DeckLength.Value > 0)
                {
                    vehicle.DeckLength = (decimal)vehicleProxy.Vehicle.DeckLength.Value;
                }
            }
            if (vehicleProxy.Vehicle.Height.HasValue)
            {
                if (vehicleProxy.Vehicle.Height.Value > 0)
                {
                    vehicle.DeckHeight = (decimal)vehicleProxy.Vehicle.Height.Value;
                }
            }
            if (vehicleProxy.Vehicle.Length.HasValue)
            {
                if (vehicleProxy.Vehicle.Length.Value > 0)
                {
                    vehicle.DeckLength = (decimal)vehicleProxy.Vehicle.Length.Value;
                }
            }
            if (vehicleProxy.Vehicle.Width.HasValue)
            {
                if (vehicleProxy.Vehicle.Width.Value > 0)
                {
                    vehicle.DeckWidth = (decimal)vehicleProxy.Vehicle.Width.Value;
                }
            }
            if (vehicleProxy.Vehicle.Gvm.HasValue)
            {
                if (vehicleProxy.Vehicle.Gvm.Value > 0)
                {
                    vehicle.GVM = vehicleProxy.Vehicle.Gvm.Value;
                }
            }
            // The cast to int truncates, so 150.9 horsepower is stored as 150.
            if (vehicleProxy.Vehicle.Horsepower.HasValue)
            {
                if (vehicleProxy.Vehicle.Horsepower.Value > 0.0m)
                {
                    vehicle.EngineHP = (int)vehicleProxy.Vehicle.Horsepower.Value;
                }
            }
            // Positive tare and wheelbase are stored; wheelbase is cast to int.
            if (vehicleProxy.Vehicle.Tare.HasValue)
            {
                if (vehicleProxy.Vehicle.Tare.Value > 0)
                {
                    vehicle.Tare = vehicleProxy.Vehicle.Tare.Value;
                }
            }
            if (vehicleProxy.Vehicle.WheelBase.HasValue)
            {
                if (vehicleProxy.Vehicle.WheelBase.Value > 0)
                {
                    vehicle.Wheelbase = (int)vehicleProxy.Vehicle.WheelBase.Value;
                }
            }

            // Process Vehicle Images
            if (vehicleProxy.Images.Length > 0)
            {
                Welvorio.Utilities.Common.Text.ImageHelper imageHelper = new Welvorio.Utilities.Common.Text.ImageHelper();
                DOConfigImage configImage = this.CurrentBREnvironment.SelectConfigImage();
                Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever fileRetriever = new Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever(this.CurrentBREnvironment.SelectConfigGeneral());

                // At most the first 20 images are processed, in feed order, and only the large URL
                // is used. Entries without a URL are skipped.
                for (int i3 = 0; i3 < 20 && i3 < vehicleProxy.Images.Length; i3++)
                {
                    string imageUrl = vehicleProxy.Images[i3].UrlLarge;
                    if (!string.IsNullOrEmpty(imageUrl))
                    {
                        try
                        {
                            // A failed download or conversion is swallowed, so only that image is
                            // lost and the vehicle still imports.
                            this.ApplyVehicleImage(imageHelper, configImage, fileRetriever, vehicle, imageUrl);
                        }
                        catch
                        {
                            // Ingore errors fro images, the import will work without images
                        }
                    }
                }
            }

            // Every imported vehicle is flagged for export, whether it was matched or created.
            vehicle.AdminFlagsIncludeExport = true;
            // Only an explicit false sends a warning; null or true sends nothing.
            if (vehicleProxy.Vehicle.OrcIncludedDefault.HasValue)
            {
                if (!vehicleProxy.Vehicle.OrcIncludedDefault.Value)
                {
                    this.SendMessage(string.Format("Vehicle: '{0}', Dealerbase McIncluded was set to false, Export may need further review.", vehicle.StockNo));
                }
            }

            // Runs before the save so its changes are stored with the vehicle.
            this.UpdateFuelSaver(vehicle);

            // The vehicle is saved before its export attribute, and the attribute is saved only
            // when present.
            this.CurrentBRVehicle.SaveVehicle(null, vehicle);

            if (vehicle.ExportAttribute != null)
            {
                this.CurrentBRVehicle.SaveVehicleAttribute(null, vehicle.ExportAttribute);
            }

            // The saved vehicle goes back to the caller.
            return vehicle;
        }

        /// <summary>
        /// Downloads the image once and builds two encodings of it: a thumbnail at the configured
        /// thumbnail size and a copy resized to the configured full size. The attachment is added
        /// to the vehicle only at the end, so an exception earlier never adds it through this
        /// method; the caller ignores such exceptions.
        /// </summary>
        private void ApplyVehicleImage(Welvorio.Utilities.Common.Text.ImageHelper imageHelper, DOConfigImage configImage, Welvorio.Package.Core.BusinessRules.FileRetriever.GenericFileRetriever fileRetriever, DOVehicle vehicle, string imageFile)
        {
            DOVehicleAttachment imageAttachment = this.CurrentBRVehicle.CreateVehicleImage(vehicle);

            byte[] fullImageBytes = fileRetriever.RetrieveBytes(imageFile);
            using (System.Drawing.Bitmap thumbnailBitmap = imageHelper.CreateThumbnail(fullImageBytes, new System.Drawing.Size(configImage.DefThumbWidth, configImage.DefThumbHeight)))
            using (System.IO.MemoryStream thumbnailData = new System.IO.MemoryStream())
            {
                // The thumbnail is always saved as JPEG, whatever format the configuration names.
                thumbnailBitmap.Save(thumbnailData, System.Drawing.Imaging.ImageFormat.Jpeg);

                byte[] attachmentBytes = new byte[(int)thumbnailData.Length];
                // Save leaves the stream at its end, so the position is reset before reading the
                // whole buffer back.
                thumbnailData.Position = 0;
                thumbnailData.Read(attachmentBytes, 0, (int)thumbnailData.Length);
                imageAttachment.Attachment = attachmentBytes;
            }

            using (System.Drawing.Bitmap fullImageBitmap = imageHelper.BuildImage(fullImageBytes))
            using (System.Drawing.Bitmap fullSizeBitmap = imageHelper.CreateThumbnail(fullImageBytes, new System.Drawing.Size(configImage.DefFullWidth, configImage.DefFullHeight)))
            using (System.IO.MemoryStream fullImageData = new System.IO.MemoryStream())
            {
                // The full-size copy uses the format identifier from the image configuration.
                fullSizeBitmap.Save(fullImageData, new System.Drawing.Imaging.ImageFormat(configImage.DefImageFormat));

                byte[] fullImageAttBytes = new byte[(int)fullImageData.Length];
                fullImageData.Position = 0;
                fullImageData.Read(fullImageAttBytes, 0, (int)fullImageData.Length);
                // The full-size bytes go on the attachment's linked full attachment, separate from
                // the thumbnail bytes.
                imageAttachment.FullAttachment.Attachment = fullImageAttBytes;
            }

            // The file name keeps the name from the URL and swaps in the configured extension;
            // "abc123.jpg" becomes "abc123" plus DefImageExt.
            imageAttachment.FileName = System.IO.Path.GetFileNameWithoutExtension(imageFile) + configImage.DefImageExt;
            imageAttachment.Name = imageAttachment.FileName;
            // Sequence follows the images already on the vehicle, so on a vehicle with none the
            // first image gets 1.
            imageAttachment.Sequence = vehicle.VehicleImages.Count + 1;

            // Only the first image in sequence is the main photo; every later one is marked as
            // another photo.
            if (imageAttachment.Sequence == 1)
            {
                imageAttachment.AttachmentType = AttachmentType.Photo;
            }
            else
            {
                imageAttachment.AttachmentType = AttachmentType.PhotoOther;
            }

            vehicle.VehicleImages.Add(imageAttachment);
            // Marks the image list as loaded after this addition.
            vehicle.VehicleImagesLoaded = true;
        }

        /// <summary>
        /// No per-vehicle work is needed after ImportVehicle.
        /// </summary>
        public override void FinalizeVehicleImport() { }
        /// <summary>
        /// Sales are not imported, so the count is zero and ImportSale is never given a valid
        /// index.
        /// </summary>
        public override int GetSaleCount()
        {
            return 0;
        }
        /// <summary>
        /// Returns null for any index, because this feed supplies no sales.
        /// </summary>
        public override DOSale ImportSale(int i)
        {
            return null;
        }
        #endregion
    }
}
