/*
 * Moves data between local dealership and user records and a remote Dealerzone web service.
 * Account registration builds a request from the session's dealership and user and pushes it to
 * the service. It then stores the credentials encrypted with the session key, and keeps the
 * returned account key on the Elbelio extension spec. UpdateUser and the new-user path of SaveUser
 * read that key back, so registration has to come first. The other methods query the service for
 * vehicles, check prices, existing check reports and MR13C transactions, turn the replies into
 * lookup items in a DOBaseCollection, or open browser URLs built from the root URL field.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Text;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRDealerzone : GarveRo.Core.BusinessRules.BRBase
    {
        #region "Describe Methods"

        /// <summary>
        /// Create Dealerzone account.
        /// </summary>
        public DODealerzoneAccount CreateDealerzoneAccount()
        {
            #region "Primary Data"

            // Dealership and user are looked up by the session's owner company id and owner id.
            // Their fields are read below without any null check.
            DOCompany dealership = this.BRCObject.SelectDealership(this.CurrentUserSession.OwnerCompanyId);
            DOContact user = this.BRCObject.SelectUser(this.CurrentUserSession.OwnerId);
            // The country is matched by comparing the dealership's postal country caption with
            // each country Name, taking the first match. The null check below covers the case
            // where nothing matches.
            DODealerzoneCountry country = this.GetCountries().GetFirstItem<DODealerzoneCountry>(c => c.Name == dealership.PostalCountryCaption);
            #endregion //"Primary Data"

            // Initialise dto
            DODealerzoneAccount dzAccount = new DODealerzoneAccount();
            //Create Account
            dzAccount.LegalName = dealership.LegalName;
            // TradingName is filled from the dealership's LegalReference field.
            dzAccount.TradingName = dealership.LegalReference;
            dzAccount.Address1 = dealership.PostalAddress1;
            dzAccount.Address2 = dealership.PostalAddress2;
            dzAccount.Suburb = dealership.PostalSuburb;
            dzAccount.City = dealership.PostalCityCaption;
            dzAccount.PostCode = dealership.PostalPostCode;
            // When no country matched, CountryId is 0.
            dzAccount.CountryId = (country != null) ? country.CountryId : 0;
            dzAccount.PrimaryUser = new DODealerzoneUser();
            dzAccount.PrimaryUser.FirstName = user.FirstName;
            // The Dealerzone last name comes from the contact's Name field.
            dzAccount.PrimaryUser.LastName = user.Name;
            dzAccount.PrimaryUser.EmailAddress = user.PrimaryEmail;
            // Both passwords start empty. RegisterDealerzoneAccount sends and stores whatever
            // Password holds by the time it is called.
            dzAccount.PrimaryUser.Password = string.Empty;
            dzAccount.PrimaryUser.ConfirmPassword = string.Empty;
            //Create Dealership
            dzAccount.PrimaryDealership = new DODealerzoneDealership();
            dzAccount.PrimaryDealership.Name = dealership.Name;
            dzAccount.PrimaryDealership.GSTNumber = dealership.TaxNumber;
            dzAccount.PrimaryDealership.MEDTraderNumber = dealership.MEDTraderNumber;
            dzAccount.PrimaryDealership.LTSANumber = dealership.LTSANumber;
            dzAccount.PrimaryDealership.Phone1 = dealership.Phone;
            dzAccount.PrimaryDealership.Fax = dealership.Fax;
            dzAccount.PrimaryDealership.EmailAddress = dealership.PrimaryEmail;
            dzAccount.PrimaryDealership.Website = dealership.Website;
            // RegionId starts at 0 and is copied to the service's RegionID during registration.
            dzAccount.PrimaryDealership.RegionId = 0;

            // The filled DTO is only returned here; nothing is sent to the service and nothing is
            // saved.
            return dzAccount;
        }

        #endregion //"Describe Methods"

        #region "Account Methods"

        /// <summary>
        /// Register dealerzone account.
        /// </summary>
        public void RegisterDealerzoneAccount(DODealerzoneAccount dzAccount)
        {
            // service
            DOAccount account = this.Service.CreateDealerzoneAccount();
            // The service supplies the DOAccount template, and each field is copied onto it from
            // the DTO.
            account.LegalName = dzAccount.LegalName;
            account.TradingName = dzAccount.TradingName;
            account.Address1 = dzAccount.Address1;
            account.Address2 = dzAccount.Address2;
            account.Suburb = dzAccount.Suburb;
            account.City = dzAccount.City;
            account.PostCode = dzAccount.PostCode;
            account.CountryID = dzAccount.CountryId;

            // Only Users[0] and Dealerships[0] are written, so the template from
            // CreateDealerzoneAccount has to hold at least one user and one dealership, or
            // indexing throws. The Dealerzone username is the primary user's email address.
            account.Users[0].Username = dzAccount.PrimaryUser.EmailAddress;
            account.Users[0].FirstName = dzAccount.PrimaryUser.FirstName;
            account.Users[0].LastName = dzAccount.PrimaryUser.LastName;
            account.Users[0].EmailAddress = dzAccount.PrimaryUser.EmailAddress;
            account.Users[0].Password = dzAccount.PrimaryUser.Password;

            account.Dealerships[0].DealershipName = dzAccount.PrimaryDealership.Name;
            account.Dealerships[0].GSTNumber = dzAccount.PrimaryDealership.GSTNumber;
            account.Dealerships[0].MEDNumber = dzAccount.PrimaryDealership.MEDTraderNumber;
            account.Dealerships[0].LTSANumber = dzAccount.PrimaryDealership.LTSANumber;
            account.Dealerships[0].Phone1 = dzAccount.PrimaryDealership.Phone1;
            account.Dealerships[0].Fax = dzAccount.PrimaryDealership.Fax;
            account.Dealerships[0].EmailAddress = dzAccount.PrimaryDealership.EmailAddress;
            account.Dealerships[0].Website = dzAccount.PrimaryDealership.Website;
            account.Dealerships[0].RegionID = dzAccount.PrimaryDealership.RegionId;

            // Registration with the service happens before any local save. If this call throws,
            // the local user and the extension spec are left unchanged.
            Guid accountKey = this.Service.RegisterDealerzoneAccount(account);
            //save
            DOContactBase user = this.BRCObject.SelectUser(this.CurrentUserSession.OwnerId);
            // The stored credentials are encrypted with the session's EncryptionKey. UpdateUser
            // later decrypts them with the same session key.
            user.DZUsername = Hashing.Encrypt(dzAccount.PrimaryUser.EmailAddress, this.CurrentUserSession.EncryptionKey);
            user.DZPassword = Hashing.Encrypt(dzAccount.PrimaryUser.Password, this.CurrentUserSession.EncryptionKey);
            this.BRCObject.SaveContactBase(null, user);
            DOExtenSpec extenSpec = this.BRIObject.SelectExtensionSpec(ExtenSpecKey.Elbelio);
            // The account key returned by registration is kept on the extension spec. UpdateUser
            // and the new-user path of SaveUser pass it back to the service to name the account.
            extenSpec.VehListParamAccountKey = accountKey;
            this.BRIObject.SaveExtensionSpec(null, extenSpec);
        }

        /// <summary>
        /// Create dealerzone user.
        /// </summary>
        public DODealerzoneUser CreateUser(bool isNewUser)
        {
            DODealerzoneUser dzUser = new DODealerzoneUser();
            // A new user gets an empty email and password and no names. An existing user is
            // prefilled from the current session's contact, and the password is left empty in both
            // cases.
            if (isNewUser)
            {
                dzUser.IsNewUser = true;
                dzUser.EmailAddress = string.Empty;
                dzUser.Password = string.Empty;
            }
            else
            {
                DOContact user = this.BRCObject.SelectUser(this.CurrentUserSession.OwnerId);
                dzUser.IsNewUser = false;
                dzUser.FirstName = user.FirstName;
                dzUser.LastName = user.Name;
                dzUser.EmailAddress = user.PrimaryEmail;
                dzUser.Password = string.Empty;
                dzUser.ConfirmPassword = string.Empty;
            }
            return dzUser;
        }

        /// <summary>
        /// Updates a dealerzone user when changes are made to the welvorio user.
        /// Should be run within the save batch of the user and exceptions should be rolledback.
        /// </summary>
        /// <param name="user">The welvorio user.</param>
        /// <returns>The welvorio user who may have email address changes.</returns>
        public DOContactBase UpdateUser(DOContactBase user)
        {
            // The service username and password are decrypted from the contact's stored DZ fields.
            // This needs values saved earlier by RegisterDealerzoneAccount or SaveUser under the
            // current session's key.
            DOUser dzUser = this.Service.CreateUser();
            dzUser.Username = Hashing.Decrypt(user.DZUsername, this.CurrentUserSession.EncryptionKey);
            dzUser.Password = Hashing.Decrypt(user.DZPassword, this.CurrentUserSession.EncryptionKey);
            dzUser.FirstName = user.FirstName;
            dzUser.LastName = user.Name;
            dzUser.EmailAddress = user.PrimaryEmail;
            // Dealerzone activation follows the local contact's Active flag.
            dzUser.IsActive = user.Active;
            var extenSpec = this.BRIObject.SelectExtensionSpec(ExtenSpecKey.Elbelio);
            // The account key stored at registration tells the service which account the user
            // belongs to.
            DOUser dtoUpdatedUser = this.Service.UpdateUser(dzUser, extenSpec.VehListParamAccountKey);
            // The method returns the user only when the service reports a non-blank email whose
            // encrypted form differs from the stored DZUsername; otherwise it returns null. For
            // example, if the stored username encodes a@x and the service returns b@x, DZUsername
            // is replaced and the user is returned. The change is only set on the object, not
            // saved, which fits running inside the caller's save batch.
            if (!string.IsNullOrWhiteSpace(dtoUpdatedUser.EmailAddress))
            {
                string encEmail = Hashing.Encrypt(dtoUpdatedUser.EmailAddress, this.CurrentUserSession.EncryptionKey);
                // The comparison is made against the stored value in encrypted form, so the new
                // email is encrypted with the session key before comparing.
                if (encEmail != user.DZUsername)
                {
                    user.DZUsername = encEmail;
                    return user;
                }
            }
            return null;
        }

        /// <summary>
        /// Save dealerzone user.
        /// </summary>
        public DOContactBase SaveUser(DODealerzoneUser dzUser)
        {
            // This overload loads the contact for the current session's owner and delegates, so it
            // always updates the signed-in user.
            DOContactBase user = this.BRCObject.SelectUser(this.CurrentUserSession.OwnerId);
            return this.SaveUser(dzUser, user);
        }

        /// <summary>
        /// Save dealerzone user.
        /// </summary>
        public DOContactBase SaveUser(DODealerzoneUser dzUser, DOContactBase user)
        {
            // A new user is first created on the service under the stored account key, and the
            // local credentials are updated only after that call returns. An existing user skips
            // the service entirely and only re-encrypts and saves the local credentials.
            if (dzUser.IsNewUser)
            {
                //service
                DOUser newDZUser = this.Service.CreateUser();
                // As at registration, the service username is the email address.
                newDZUser.Username = dzUser.EmailAddress;
                newDZUser.FirstName = dzUser.FirstName;
                newDZUser.LastName = dzUser.LastName;
                newDZUser.EmailAddress = dzUser.EmailAddress;
                newDZUser.Password = dzUser.Password;
                var extenSpec = this.BRIObject.SelectExtensionSpec(ExtenSpecKey.Elbelio);
                // The contact's DZ fields are assigned after this call, so a service failure
                // leaves the passed user object untouched.
                this.Service.SaveUser(newDZUser, extenSpec.VehListParamAccountKey);
                //save
                user.DZUsername = Hashing.Encrypt(dzUser.EmailAddress, this.CurrentUserSession.EncryptionKey);
                user.DZPassword = Hashing.Encrypt(dzUser.Password, this.CurrentUserSession.EncryptionKey);
                this.BRCObject.SaveContactBase(null, user);
            }
            else
            {
                //save
                user.DZUsername = Hashing.Encrypt(dzUser.EmailAddress, this.CurrentUserSession.EncryptionKey);
                user.DZPassword = Hashing.Encrypt(dzUser.Password, this.CurrentUserSession.EncryptionKey);
                this.BRCObject.SaveContactBase(null, user);
            }
            // The same instance that was passed in is returned, with its DZ fields now set to the
            // encrypted email and password.
            return user;
        }

        #endregion //"Account Methods"

        #region Vehicle Browse Methods

        /// <summary>
        /// Fetches a single page of vehicles from the service, using fixed paging, sort, release
        /// date, odometer range and an OR search. Each result is mapped into a DODealerzoneVehicle,
        /// with make and body style names resolved from GetMakes and GetBodyStyles.
        /// </summary>
        public DOBaseCollection GetVehicles(string query,
            int regionId, int makeId, int bodyStyleId, int yearFrom, int yearTo, decimal priceFrom, decimal priceTo)
        {
            // Initialize
            VehicleAdvancedSearchRegionType regionType;
            DODealerzoneVehicle dzVehicle;
            DOBaseCollection dzVehicles = new DOBaseCollection();
            int totalCount;
            // Only page index 0 with 100 rows is requested, so a search matching more vehicles
            // returns just the first 100.
            int pageSize = 100;
            int pageIndex = 0;
            DateTime releaseDate = GeneralConstants.MinimumDate;
            int odometerFrom = 0;
            // The odometer filter runs from 0 to int.MaxValue, and the release date starts at
            // GeneralConstants.MinimumDate.
            int odometerTo = int.MaxValue;
            VehicleSortType sortType = VehicleSortType.BestMatch;
            SearchOperator searchType = SearchOperator.OR;

            //Convert to enum
            regionType = VehicleAdvancedSearchRegionType.All;
            // Region ids 1 and 2 are special: they become the NZ and Overseas region types and the
            // id sent is reset to 0. For example, regionId 2 sends type Overseas with id 0. Any
            // other value is sent unchanged with type All.
            if (regionId == 1)
            {
                regionType = VehicleAdvancedSearchRegionType.NZ;
                regionId = 0;
            }
            else if (regionId == 2)
            {
                regionType = VehicleAdvancedSearchRegionType.Overseas;
                regionId = 0;
            }

            // Service call
            DealerzoneService.DOVehicle[] dzVehicleArray = this.Service.GetVehicles(out totalCount,
                    false, pageSize, pageIndex, sortType,
                    query, regionId, bodyStyleId, makeId,
                    priceFrom, priceTo, yearFrom, yearTo, regionType,
                    releaseDate, odometerFrom, odometerTo, searchType);

            #region "Lookup Section"

            // Make and body style lookups are loaded once per call and reused for every vehicle in
            // the loop.
            DOBaseCollection dzMakes = this.GetMakes();
            DOBaseCollection dzBodystyles = this.GetBodyStyles();

            #endregion "Lookup Section"

            for (int i = 0; i < dzVehicleArray.Length; i++)
            {
                dzVehicle = new DODealerzoneVehicle();
                #region Vehicle Data
                dzVehicle.VehicleId = dzVehicleArray[i].VehicleID;
                dzVehicle.ManufacturerDesc = dzVehicleArray[i].ManufacturerDescription;
                // The make name falls back to the make lookup only when the service description is
                // empty. Length is read directly, so a null description throws here.
                if (dzVehicle.ManufacturerDesc.Length == 0)
                {
                    // Make lookups carry the brand id as their Member.
                    DODealerzoneLookupInternal dzMake =
                        dzMakes.GetFirstItem<DODealerzoneLookupInternal>(m => m.Member == dzVehicleArray[i].ManufacturerID);
                    if (dzMake != null)
                    {
                        dzVehicle.ManufacturerDesc = dzMake.Name;
                    }
                }
                dzVehicle.ModelDesc = dzVehicleArray[i].ModelDescription;
                dzVehicle.VariantDesc = dzVehicleArray[i].VariantDescription;
                dzVehicle.VehicleYear = dzVehicleArray[i].VehicleYear;
                // The body style name always comes from the lookup by BodyStyleID. When nothing
                // matches, BodyStyleDesc stays unset.
                DODealerzoneLookupInternal bodystyle =
                    dzBodystyles.GetFirstItem<DODealerzoneLookupInternal>(b => b.Member == dzVehicleArray[i].BodyStyleID);
                if (bodystyle != null)
                {
                    dzVehicle.BodyStyleDesc = bodystyle.Name;
                }
                dzVehicle.ExteriorColourDesc = dzVehicleArray[i].ExteriorColourDescription;
                dzVehicle.TransmissionDesc = dzVehicleArray[i].TransmissionDisplay;
                // If the service value has a fraction, the int cast drops it; for example, 1998.6
                // becomes 1998.
                dzVehicle.EngineSize = (int)dzVehicleArray[i].EngineSize;
                dzVehicle.EngineSizeUnitDesc = dzVehicleArray[i].EngineSizeUnitDisplay;
                dzVehicle.FuelTypeDesc = dzVehicleArray[i].FuelTypeDisplay;
                dzVehicle.OdometerReading = dzVehicleArray[i].OdometerReading;
                // The odometer unit is always the kms resource text, whatever unit the service
                // vehicle uses.
                dzVehicle.OdometerUnitDesc = Resources.ResourcesGeneral.GetKms();
                dzVehicle.DealershipRegion = dzVehicleArray[i].DealershipRegion;
                // Dealership can be null on a service vehicle. In that case DealershipName stays
                // unset.
                if (dzVehicleArray[i].Dealership != null)
                {
                    dzVehicle.DealershipName = dzVehicleArray[i].Dealership.DealershipName;
                }
                // The status text is taken from the vehicle's region display.
                dzVehicle.StatusDesc = dzVehicleArray[i].RegionDisplay;
                dzVehicle.WholesalePrice = dzVehicleArray[i].WholesalePrice;
                #endregion  //"Vehicle Data"

                dzVehicles.Add(dzVehicle);
            }

            return dzVehicles;
        }

        /// <summary>
        /// Formats the ElbelioBaseUrl resource with the root URL and the vehicle id, and passes the
        /// result to Process.Start so the system opens it. A null vehicle does nothing.
        /// </summary>
        public void BrowseVehicle(DODealerzoneVehicle dzVehicle)
        {
            if (dzVehicle != null)
            {
                string url = string.Format(Resources.Global.ElbelioBaseUrl, this._dealerzoneRootUrl, dzVehicle.VehicleId);
                Process.Start(url);
            }
        }

        #endregion //"Vehicle Browse Methods"

        #region "Connection String Methods"

        /// <summary>
        /// Returns the Encryption Key and Encrypted Connection String
        /// </summary>
        public void GetAccountData(int customerNo, string username, string password,
            out string encryptionKey, out string connectionString)
        {
            // On the main path, the client service returns an encryption key and an encrypted
            // connection string. The connection string is then decrypted with that same key.
            try
            {
                DTOMc3AccountData accountData = this.ClientService.GetMc3AccountData(customerNo, username, password);
                encryptionKey = accountData.EncryptionKey;
                string privateToken = accountData.EncryptedConnectionString;
                //Decrypt the connection string
                connectionString = Hashing.Decrypt(privateToken, encryptionKey);
            }
            catch (EndpointNotFoundException)
            {
                // Only EndpointNotFoundException is handled here; other exceptions propagate. A
                // token is decrypted from a resource value with ArgsHelper.K before deciding the
                // route. An internal request rethrows the original exception with a bare throw,
                // which keeps its stack trace.
                string privateToken = Hashing.Decrypt(Resources.Companies.BrinoTraAddress, ArgsHelper.K);
                // Is this an internal request?
                if (this.BRCObject.IsInternalIPAddress())
                {
                    // An exception will be hit from the above call if service does not work, return error to user
                    throw;
                }
                else
                {
                    // External request, connect to internal address
                    // Create the client call to the service
                    DealerzoneServiceClient client = this.BuildDealerzoneServiceClient(false, false);
                    // For a request that is not internal, a separate Dealerzone client is built
                    // and given a request behavior carrying the decrypted token. The same
                    // account-data call and decryption are then repeated, and any failure here
                    // propagates to the caller.
                    client.Endpoint.Behaviors.Add(new DealerzoneApiRequestBehavior(privateToken, string.Empty, string.Empty));
                    DTOMc3AccountData accountData = client.GetMc3AccountData(customerNo, username, password);
                    encryptionKey = accountData.EncryptionKey;
                    string privateToken2 = accountData.EncryptedConnectionString;
                    //Decrypt the connection string
                    connectionString = Hashing.Decrypt(privateToken2, encryptionKey);
                }
            }
        }

        #endregion //"Connection String Methods"

        #region "Check Methods"

        /// <summary>
        /// Browse a vehicle check on the web
        /// </summary>
        public void BrowseCheck(DOVehicle vehicle)
        {
            // Find the string
            string plateOrVin = this.LodgeVehicleBackgroundCheckValue(vehicle);
            // An empty or null plate or VIN stops the method with a validation message before any
            // service call.
            if (string.IsNullOrEmpty(plateOrVin))
            {
                throw new ValidationException(Resources.ResourcesDealerzone.GetMsgBdmInvalidPlateOrVin());
            }
            // Only an existing report can be opened. When none is found, the method throws a
            // ValidationException instead of ordering a new check.
            DTOVehicleCheckReport dtoReport = this.Service.CheckExistingVehicleCheckReport(plateOrVin);
            if (dtoReport == null)
            {
                throw new ValidationException("No existing report was found for this plate or VIN.");
            }

            // Construct url
            string url = string.Format(Resources.Global.ElbelioViewReportUrl,
                this._dealerzoneRootUrl, plateOrVin, (int)dtoReport.ReportType, dtoReport.ReportReference, dtoReport.ArchivedReference);
            //Open the report
            Process.Start(url);

        }

        #endregion //"Check Methods"

        #region "DealerzoneVehicle Methods"

        /// <summary>
        /// Gets the DealerzoneVehicleCheckPricing.
        /// </summary>
        public DOBaseCollection GetVehicleCheckPricing()
        {
            // The vehicle check grid offers the Basic and Full service types.
            return this.GetVehicleCheckPricing(ServiceType.Basic, ServiceType.Full);
        }

        /// <summary>
        /// Gets the DealerzoneVehicleCheckPricing.
        /// </summary>
        public DOBaseCollection GetTraderAcquisitionPricing()
        {
            // Trader acquisition pricing is limited to the MR13C service type.
            return this.GetVehicleCheckPricing(ServiceType.MR13C);
        }

        /// <summary>
        /// Gets the DealerzoneVehicleCheckPricing.
        /// </summary>
        public DOBaseCollection GetBackgroundCheckPricing()
        {
            // Background check pricing is limited to the BackgroundCheck service type.
            return this.GetVehicleCheckPricing(ServiceType.BackgroundCheck);
        }

        /// <summary>
        /// Gets all prices for the configured provider and keeps those whose ServiceType appears in
        /// serviceTypes. A price is added once for each matching entry, so a repeated type in the
        /// arguments repeats the price. The output follows the service's order, not the order of
        /// the arguments.
        /// </summary>
        private DOBaseCollection GetVehicleCheckPricing(params ServiceType[] serviceTypes)
        {
            //Locals
            DOBaseCollection gridDataSource = new DOBaseCollection();

            // The provider passed to the service comes from the _carCheckServiceProvider field.
            DTOVehicleCheckPrice[] prices = this.Service.GetVehicleCheckPrices(this._carCheckServiceProvider);

            // Filter prices
            List<DTOVehicleCheckPrice> filteredPrices = new List<DTOVehicleCheckPrice>();
            foreach (DTOVehicleCheckPrice price in prices)
            {
                foreach (ServiceType type in serviceTypes)
                {
                    if (price.ServiceType == type)
                    {
                        filteredPrices.Add(price);
                    }
                }
            }

            // Display each in the grid
            foreach (DTOVehicleCheckPrice price in filteredPrices)
            {
                // Each kept price becomes a lookup row. Reference holds the enum's integer value,
                // Code holds its name, Comment holds the price display and Description holds a
                // type-specific resource text. For example, a Full price gets Code "Full". A type
                // outside these four branches would add no row.
                if (price.ServiceType == ServiceType.Full)
                {
                    DOLookupExternal fullLookup = null;
                    fullLookup = new DOLookupExternal();
                    fullLookup.Name = price.ServiceName;
                    fullLookup.Description = Resources.ResourcesDealerzone.GetTxtFullVehicleCheckDescription();
                    fullLookup.Reference = ((int)price.ServiceType).ToString();
                    fullLookup.Code = ServiceType.Full.ToString();
                    fullLookup.Comment = price.PriceDisplay;
                    gridDataSource.Add(fullLookup);
                }
                else if (price.ServiceType == ServiceType.Basic)
                {
                    DOLookupExternal basicLookup = null;
                    basicLookup = new DOLookupExternal();
                    basicLookup.Name = price.ServiceName;
                    basicLookup.Description = Resources.ResourcesDealerzone.GetTxtBasicVehicleCheckDescription();
                    basicLookup.Reference = ((int)price.ServiceType).ToString();
                    basicLookup.Comment = price.PriceDisplay;
                    basicLookup.Code = ServiceType.Basic.ToString();
                    gridDataSource.Add(basicLookup);
                }
                else if (price.ServiceType == ServiceType.MR13C)
                {
                    DOLookupExternal mr13CLookup = null;
                    mr13CLookup = new DOLookupExternal();
                    mr13CLookup.Name = price.ServiceName;
                    mr13CLookup.Description = Resources.ResourcesDealerzone.GetTxtTraderMR13CCheckDescription();
                    mr13CLookup.Reference = ((int)price.ServiceType).ToString();
                    mr13CLookup.Comment = price.PriceDisplay;
                    mr13CLookup.Code = ServiceType.MR13C.ToString();
                    gridDataSource.Add(mr13CLookup);
                }
                else if (price.ServiceType == ServiceType.BackgroundCheck)
                {
                    DOLookupExternal backgroundCheckLookup = null;
                    backgroundCheckLookup = new DOLookupExternal();
                    backgroundCheckLookup.Name = price.ServiceName;
                    backgroundCheckLookup.Description = Resources.ResourcesDealerzone.GetTxtBackgroundCheckDescription();
                    backgroundCheckLookup.Reference = ((int)price.ServiceType).ToString();
                    backgroundCheckLookup.Comment = price.PriceDisplay;
                    backgroundCheckLookup.Code = ServiceType.BackgroundCheck.ToString();
                    gridDataSource.Add(backgroundCheckLookup);
                }
            }
            return gridDataSource;
        }

        /// <summary>
        /// Retrieve a basic vehicle plate lookup (for an edit row lookup method).
        /// </summary>
        public DOLookupExternal GetBasicVehicleData(DOVehicle vehicle)
        {
            // Find the string
            string plateOrVin = this.LodgeVehicleBackgroundCheckValue(vehicle);
            // The plate or VIN is taken from the vehicle and passed on, so the string overload
            // does the validation.
            return this.GetBasicVehicleData(plateOrVin);
        }

        /// <summary>
        /// Retrieve a basic vehicle plate lookup (for an edit row lookup method).
        /// </summary>
        public DOLookupExternal GetBasicVehicleData(string plateOrVin)
        {
            // The validation exception is thrown outside the try, so it reaches the caller instead
            // of becoming an error lookup.
            if (string.IsNullOrEmpty(plateOrVin))
            {
                throw new ValidationException(Resources.ResourcesDealerzone.GetMsgBdmInvalidPlateOrVin());
            }
            DOLookupExternal lookup = new DOLookupExternal();
            DOVehicleCheckBasic data = null;
            try
            {
                // There are three possible outcomes. A null reply from the service returns null.
                // Data returns a filled lookup. Any exception returns a lookup with an empty name
                // and description and the exception message in TemporaryFieldString1.
                data = this.Service.GetBasicVehicleData(plateOrVin);
                // set values
                if (data == null)
                {
                    return null;
                }
                // A year of 0 or less becomes an empty string. The name joins year, make, model
                // and variant with spaces, for example "2015 Toyota Corolla GX".
                string year = (data.Year > 0) ? data.Year.ToString() : string.Empty;
                lookup.Name = StringHelper.Join(" ", year, data.Make, data.Model, data.Variant);
                lookup.Reference = plateOrVin;
                // "cc" is appended only when there is an engine size; for example, "1800" becomes
                // "1800cc" before it is joined with fuel type and transmission.
                string engineSizeString = data.EngineSize;
                if (!string.IsNullOrEmpty(engineSizeString))
                {
                    engineSizeString += "cc";
                }
                lookup.Description = StringHelper.Join(" ",
                    engineSizeString, data.FuelType, data.Transmission);
                // An error reported by the service is kept next to the data as "Error {code}:
                // {message}", and the lookup is still returned.
                if (!string.IsNullOrEmpty(data.ErrorCode))
                {
                    lookup.TemporaryFieldString1 = string.Format("Error {0}: {1}", data.ErrorCode, data.ErrorMessage);
                }

                return lookup;
            }
            catch (Exception e)
            {
                // return the plate as everything failed
                lookup.Name = string.Empty;
                // The plate or VIN stays in Reference even on failure, so the caller can still
                // tell which lookup failed.
                lookup.Reference = plateOrVin;
                lookup.Description = string.Empty;
                lookup.TemporaryFieldString1 = e.Message;
                return lookup;
            }
        }

        public DOLookupExternal FindExistingCheck(DOVehicle vehicle)
        {
            // Find the string
            string plateOrVin = this.LodgeVehicleBackgroundCheckValue(vehicle);
            // The plate or VIN comes from the vehicle, and the string overload validates it.
            return this.FindExistingCheck(plateOrVin);
        }

        public DOLookupExternal FindExistingCheck(string plateOrVin)
        {
            // An empty or null plate or VIN is rejected before the service is asked for an
            // existing report.
            if (string.IsNullOrEmpty(plateOrVin))
            {
                throw new ValidationException(Resources.ResourcesDealerzone.GetMsgBdmInvalidPlateOrVin());
            }

            // When no report exists, the result is null rather than an empty lookup.
            DTOVehicleCheckReport report = this.Service.CheckExistingVehicleCheckReport(plateOrVin);
            if (report == null)
            {
                return null;
            }
            // The elapsed time is measured from the report's CreatedDate to the data-access
            // current time and turned into text by StringHelper.
            string timeSpanDesc = StringHelper.GetTimeSpanDescription(this.DAObject.CurrentDateTime, report.CreatedDate);
            // The description reads, for example, "Full Check for J Smith on 1/2/2020 (3 days
            // ago)", with the date shown in the current culture's format.
            string description = string.Format("{0} for {1} on {2} ({3} ago)",
                report.ReportTypeName, report.CreatedByFullName,
                report.CreatedDate,
                timeSpanDesc);
            DOLookupExternal lookup = new DOLookupExternal();
            // The name is built from a resource format string that takes the plate or VIN first
            // and the report type name second.
            lookup.Name = string.Format(Resources.ResourcesDealerzone.GetTxtPlateExistingCheckFormat(), plateOrVin, report.ReportTypeName);
            lookup.Reference = report.ReportReference;
            lookup.Description = description;
            lookup.CreatedDate = report.CreatedDate;
            // Comment holds the creator's full name. The trader acquisition lookup below leaves it
            // unset.
            lookup.Comment = report.CreatedByFullName; ;
            return lookup;
        }

        public DOLookupExternal FindExistingTraderAcquisition(DOVehicle vehicle)
        {
            // Find the string
            string plateOrVin = this.LodgeVehicleBackgroundCheckValue(vehicle);
            // The plate or VIN comes from the vehicle, and the string overload validates it.
            return this.FindExistingTraderAcquisition(plateOrVin);
        }

        public DOLookupExternal FindExistingTraderAcquisition(string plateOrVin)
        {
            if (string.IsNullOrEmpty(plateOrVin))
            {
                throw new ValidationException(Resources.ResourcesDealerzone.GetMsgBdmInvalidPlateOrVin());
            }

            // This works like FindExistingCheck but asks the MR13C report endpoint. It returns
            // null when there is no report.
            DTOVehicleCheckReport report = this.Service.CheckExistingVehicleCheckReportMr13C(plateOrVin);
            if (report == null)
            {
                return null;
            }
            // The elapsed time and description are built the same way as for an existing vehicle
            // check.
            string timeSpanDesc = StringHelper.GetTimeSpanDescription(this.DAObject.CurrentDateTime, report.CreatedDate);
            string description = string.Format("{0} for {1} on {2} ({3} ago)",
                report.ReportTypeName, report.CreatedByFullName,
                report.CreatedDate,
                timeSpanDesc);
            DOLookupExternal lookup = new DOLookupExternal();
            lookup.Name = string.Format(Resources.ResourcesDealerzone.GetTxtPlateExistingCheckFormat(), plateOrVin, report.ReportTypeName);
            lookup.Reference = report.ReportReference;
            lookup.Description = description;
            lookup.CreatedDate = report.CreatedDate;
            // Unlike FindExistingCheck, Comment is not set here.
            return lookup;
        }

        #endregion //"DealerzoneVehicle Methods"

        #region "Traders' Trade Transactions"

        /// <summary>
        /// Any exception inside the try is swallowed by the empty catch, and the collection is
        /// returned with whatever was added before the failure. A null dealership throws at
        /// dealership.Reference, which results in an empty collection.
        /// </summary>
        public DOBaseCollection GetMR13CTransactions(DateTime transactionDate, DOCompany dealership)
        {
            DOBaseCollection transactions = new DOBaseCollection();
            try
            {
                // Service call
                DTOMr13cTransaction[] dzVehicleArray = this.Service.GetMr13CTransactions(this._carCheckServiceProvider, transactionDate, dealership.Reference);

                foreach (DTOMr13cTransaction current in dzVehicleArray)
                {
                    DOLookupExternal lookup = new DOLookupExternal();
                    // Transaction dates at or before GeneralConstants.MinimumDate are clamped to
                    // MinimumDate.
                    lookup.CreatedDate = (current.TransactionDate > GeneralConstants.MinimumDate) ? current.TransactionDate : GeneralConstants.MinimumDate;
                    // Missing parts become empty strings but keep their separating spaces. For
                    // example, year 0 with Ford, Ranger and XL gives " Ford Ranger XL".
                    lookup.Description = string.Format("{0} {1} {2} {3}", 
                        current.VehicleYear > 0 ? current.VehicleYear.ToString() : string.Empty,
                        current.Make != null ? current.Make : string.Empty,
                        current.Model != null ? current.Model : string.Empty,
                        current.Variant != null ? current.Variant : string.Empty);
                    lookup.Reference = current.Plate != null ? current.Plate : string.Empty;
                    // Name holds the transaction's trader number, with null replaced by an empty
                    // string.
                    lookup.Name = current.NztaTraderNumber != null ? current.NztaTraderNumber : string.Empty;
                    // Comment holds the dealership's LTSA number, and ParentId links each row to
                    // the dealership's contact id.
                    lookup.Comment = dealership.LTSANumber;
                    lookup.ParentId = dealership.ContactId;
                    transactions.Add(lookup);
                }
            }
            catch { }
            // The returned collection is never null. Any service failure yields it empty or partly
            // filled.
            return transactions;
        }

        #endregion //"Traders' Trade Transactions"
    }
}
