/*
 * Reads the licence and its expiry date from the general configuration, validates them, and
 * applies edition-based limits to vehicle lists. The expiry is decrypted with the session's
 * encryption key and parsed in an exact format. The licence is parsed from XML once and then
 * served from LicenceCache. The environment, company and data-access helpers are created lazily on
 * first use and reused, and all share this object's session and connection adapter. Both vehicle
 * methods count the visible, applicable vehicles and compare the count with per-edition limits;
 * one returns a warning text and the other a wait time.
 */
using System;
using System.Globalization;
using System.Xml;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;

namespace Welvorio.Package.Core.BusinessRules
{
    public class BRLicensing : BRBase
    {
        #region Constants

        /// <summary>
        /// The warning compares the vehicle count with the 35 and 105 values, while the wait
        /// compares it with the 45 and 110 values and returns 300 seconds when a limit is exceeded.
        /// </summary>
        private const int c_elbelioAdvancedEditionUpperUserLimit = 35;
        private const int c_elbelioAccountingAndFinanceEditionUpperUserLimit = 105;
        private const int c_elbelioAccountingOrFinanceEditionUpperUserLimit = 45;
        private const int c_elbelioOverUpperUserLimitWaitSeconds = 300;
        private const int c_elbelioAccountingAndFinanceEditionUpperVehicleLimit = 110;
        private const int c_elbelioOverUpperVehicleLimitWaitSeconds = 300;

        #endregion

        #region Fields

        private DALicensing m_daLicensing;
        private BREnvironment m_brEnvironment;
        private BRCompany m_brCompany;

        #endregion

        #region Constructors, Destructors

        public BRLicensing(UserSessionContextBase userSession)
            : this(userSession, null)
        {}

        public BRLicensing(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base( userSession, connectionAdapter )
        {}

        #endregion

        #region Properties

        /// <summary>
        /// Created on first access; if reading the base time zone from the configuration throws,
        /// the data-access object is built with a null time zone instead of letting the exception
        /// escape.
        /// </summary>
        private DALicensing DaLicensing
        {
            get
            {
                if (m_daLicensing == null)
                {
                    try
                    {
                        m_daLicensing = new DALicensing(CurrentUserSession, CurrentConnectionAdapter, SELECTEnvironment().SelectConfigGeneral().BaseTimeZoneInfo);
                    }
                    catch
                    {
                        m_daLicensing = new DALicensing(CurrentUserSession, CurrentConnectionAdapter, null);
                    }
                }
                return m_daLicensing;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Throws if the stored value does not decrypt to text that exactly matches the licence
        /// date format; the invariant culture keeps parsing independent of the server's regional
        /// settings.
        /// </summary>
        public DateTime GetLicenceExpiryDate()
        {
            var configGeneral = SELECTEnvironment().SelectConfigGeneral();
            var expiryDateString = Hashing.Decrypt(configGeneral.ExpiryDate, CurrentUserSession.EncryptionKey);
            return DateTime.ParseExact(expiryDateString, DefaultsDALicensing.k_licenseExpirationDateFormat, CultureInfo.InvariantCulture);
        }

        public void ValidateLicence()
        {
            DOConfigGeneral configGeneral = null;

            // A failure to read the configuration is swallowed here, which only skips the sandbox
            // check; the expiry check below reads the configuration again and can still throw.
            try
            {
                configGeneral = SELECTEnvironment().SelectConfigGeneral();
            }
            catch { }

            // A licence in any sandbox mode other than Disabled is rejected unless the connection
            // string contains "sandbox" in any letter case.
            if (configGeneral != null && configGeneral.SandboxMode != SandboxMode.Disabled && DaLicensing.CurrentUserSession.ConnectionString.IndexOf("sandbox", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                throw new ValidationException("The sandbox licence model can only be applied to a sandbox database.");
            }

            var expiryDate = this.GetLicenceExpiryDate();
            // Expiry is compared with the data-access layer's current time, which depends on the
            // base time zone it was built with; the thrown exception carries the application and
            // database versions for the caller.
            if (DaLicensing.CurrentDateTime > expiryDate)
            {
                var configVersion = SELECTEnvironment().SelectConfigVersion();
                var ex = new ProductUpdateException(string.Format("The maintenance agreement expired on {0} for your ElbeLio product. Please contact your product provider to obtain an updated version of the ElbeLio keystore file.", configVersion.ApplicationVersion.ToString()));
                ex.ApplicationVersion = configVersion.ApplicationVersion;
                ex.DatabaseVersion = configVersion.DatabaseVersion;
                throw ex;
            }
        }

        /// <summary>
        /// Creates the environment rules object once and copies this object's CacheMode and
        /// OperatingMode at that moment; later changes to those properties do not reach the cached
        /// instance.
        /// </summary>
        private BREnvironment SELECTEnvironment()
        {
            if (m_brEnvironment == null)
            {
                m_brEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
                m_brEnvironment.CacheMode = this.CacheMode;
                m_brEnvironment.OperatingMode = this.OperatingMode;
            }
            return m_brEnvironment;
        }
        /// <summary>
        /// Same lazy creation as the environment helper, with the same one-time copy of CacheMode
        /// and OperatingMode.
        /// </summary>
        private BRCompany SELECTCompany()
        {
            if (m_brCompany == null)
            {
                m_brCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
                m_brCompany.CacheMode = this.CacheMode;
                m_brCompany.OperatingMode = this.OperatingMode;
            }
            return m_brCompany;
        }

        public DOLicense SelectLicence()
        {
            // On a cache miss, or when the cached object is not a DOLicense, the licence is parsed
            // and stored together with the data-access current time.
            string key = GetKey(DefaultsDALicensing.k_cacheKeyLicense);
            var license = (LicenceCache.GetObject(key) as DOLicense);
            if (license == null)
            {
                license = ReadLicence();
                LicenceCache.SetObject(key, license, this.DaLicensing.CurrentDateTime);
            }
            return license;
        }

        public string GetVehicleWarning(DOBaseCollection vehicles)
        {
            string caption = null;
            var license = SelectLicence();
            // Only the two AdvancedDMS editions are limited; every other edition returns null.
            if (license.ElbelioEdition == ElbelioEdition.AdvancedDMS || license.ElbelioEdition == ElbelioEdition.AdvancedDMSPlus)
            {
                int vehicleCount = 0;
                // A vehicle is left out of the count if it is not applicable or if its status is
                // the hidden-status lookup entry; every item must be a DOVehicle, or the cast in
                // the loop throws.
                DOLookupInternal lookupVehicleStatus = SELECTEnvironment().SelectLookupInternal(LookupInternalCollection.VehicleStatus,(int)Welvorio.Package.Core.DataObjects.VehicleStatus.HiddenStatus);
                foreach (DOVehicle vehicle in vehicles)
                {
                    if (vehicle.IsApplicable && vehicle.VehicleStatusId != lookupVehicleStatus.LookupInternalId )
                    {
                        vehicleCount++;
                    }
                }
                int upperVehicleLimit = -1;
                switch (license.ElbelioEdition)
                {
                    case ElbelioEdition.AdvancedDMS:
                        upperVehicleLimit = c_elbelioAdvancedEditionUpperUserLimit;
                        break;
                    case ElbelioEdition.AdvancedDMSPlus:
                        upperVehicleLimit = c_elbelioAccountingAndFinanceEditionUpperUserLimit;
                        break;
                }

                // Example: 40 counted vehicles on AdvancedDMS exceed 35 and produce the warning,
                // while on AdvancedDMSPlus they stay under 105 and return null.
                if (upperVehicleLimit >= 0 && vehicleCount > upperVehicleLimit)
                {
                    caption = string.Format("{0} is limited to {1} vehicles per screen. The list you received is not a complete result.", license.Caption, upperVehicleLimit);
                }
            }

            return caption;
        }

        public int GetVehicleWaitSeconds(DOBaseCollection vehicles)
        {
            int waitSeconds = 0;
            var license = SelectLicence();
            if (license.ElbelioEdition == ElbelioEdition.AdvancedDMS || license.ElbelioEdition == ElbelioEdition.AdvancedDMSPlus)
            {
                // Requests that the company rules treat as coming from an internal IP address
                // never wait.
                if (!this.SELECTCompany().IsInternalIPAddress())
                {
                    int vehicleCount = 0;
                    DOLookupInternal lookupVehicleStatus = SELECTEnvironment().SelectLookupInternal(LookupInternalCollection.VehicleStatus,(int)Welvorio.Package.Core.DataObjects.VehicleStatus.HiddenStatus);
                    foreach (DOVehicle vehicle in vehicles)
                    {
                        if (vehicle.IsApplicable && vehicle.VehicleStatusId != lookupVehicleStatus.LookupInternalId)
                        {
                            vehicleCount++;
                        }
                    }
                    switch (license.ElbelioEdition)
                    {
                        case ElbelioEdition.AdvancedDMS:
                            // Here AdvancedDMS waits only above 45 vehicles, so 40 counted
                            // vehicles return 0 even though GetVehicleWarning warns for them;
                            // AdvancedDMSPlus waits above 110.
                            if (vehicleCount > c_elbelioAccountingOrFinanceEditionUpperUserLimit)
                            {
                                waitSeconds = c_elbelioOverUpperVehicleLimitWaitSeconds;
                            }
                            break;

                        case ElbelioEdition.AdvancedDMSPlus:
                            if (vehicleCount > c_elbelioAccountingAndFinanceEditionUpperVehicleLimit)
                            {
                                waitSeconds = c_elbelioOverUpperVehicleLimitWaitSeconds;
                            }
                            break;
                    }
                }
            }
            return waitSeconds;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Parses the XML licence text from the general configuration; invalid XML or a missing
        /// version attribute throws.
        /// </summary>
        private DOLicense ReadLicence()
        {
            var configGeneral = SELECTEnvironment().SelectConfigGeneral();

            var licenceXmlDocument = new XmlDocument();
            licenceXmlDocument.LoadXml(configGeneral.Licence);
            var licenseDOBase = new DOLicense();
            decimal version = decimal.Parse(licenceXmlDocument.DocumentElement.Attributes["version"].Value, NumberStyles.Any, CultureInfo.InvariantCulture);
            // Decimal equality ignores scale, so version values such as "1", "1.0" and "1.00" all
            // take this branch; any other version returns a DOLicense that holds only its
            // defaults.
            if (version == 1.0M)
            {
                // New licence - drill in

                XmlNode nodeElbelio = licenceXmlDocument.DocumentElement.SelectSingleNode("Product" + ((byte)Welvorio.Package.Core.DataObjects.Product.ElbelioAdvancedEditionFromVersion2010));
                licenseDOBase.ElbelioEdition = (Welvorio.Package.Core.DataObjects.ElbelioEdition)int.Parse(nodeElbelio.Attributes["elbelioEdition"].Value);
                licenseDOBase.ElbelioDealerships = int.Parse(nodeElbelio.Attributes["dealerships"].Value);

                //accounting
                XmlNode nodeAccounting = licenceXmlDocument.DocumentElement.SelectSingleNode("Product" + ((byte)Welvorio.Package.Core.DataObjects.Product.Accounting).ToString());
                if (nodeAccounting != null){
                    // Accounting and finance editions also come from an attribute named
                    // elbelioEdition. When a product node is absent, its edition keeps its
                    // default.
                    licenseDOBase.AccountingEdition = (Welvorio.Package.Core.DataObjects.AccountingEdition)int.Parse(nodeAccounting.Attributes["elbelioEdition"].Value);   
                }
                //finance 
                XmlNode nodeFinance = licenceXmlDocument.DocumentElement.SelectSingleNode("Product" + ((byte)Welvorio.Package.Core.DataObjects.Product.IGoFinance).ToString());
                if (nodeFinance != null){
                    licenseDOBase.FinanceEdition = (Welvorio.Package.Core.DataObjects.FinanceEdition)int.Parse(nodeFinance.Attributes["elbelioEdition"].Value);
                }
                //document usage
                licenseDOBase.DocumentEntityMaxFileSize =  4;
                licenseDOBase.DocumentDealershipLibraryMaxFileSize =  20;
                licenseDOBase.DocumentEntityMaxFileCount =  10;
                licenseDOBase.DocumentDealershipLibraryMaxFileCount =  200;          
                //document usage
                XmlNode nodeDocumentUsageSets = licenceXmlDocument.DocumentElement.SelectSingleNode("DocumentUsageSets");
                if (nodeDocumentUsageSets != null){
                    licenseDOBase.DocumentEntityMaxFileSize = int.Parse(nodeDocumentUsageSets.Attributes["entityFileSizeMB"].Value);
                    licenseDOBase.DocumentDealershipLibraryMaxFileSize = int.Parse(nodeDocumentUsageSets.Attributes["dealershipLibraryFileSizeMB"].Value);
                    licenseDOBase.DocumentEntityMaxFileCount = int.Parse(nodeDocumentUsageSets.Attributes["entityFileCount"].Value);
                    licenseDOBase.DocumentDealershipLibraryMaxFileCount = int.Parse(nodeDocumentUsageSets.Attributes["dealershipLibraryFileCount"].Value);
                }
            }

            return licenseDOBase;
        }

        #endregion
    }
}
