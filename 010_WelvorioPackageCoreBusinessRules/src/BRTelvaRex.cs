/*
 * Links dealer sales and lost opportunities to the TelvaRex review service and reads its reports
 * back. GenerateTelvaRexTasks picks records from fixed day windows, asks TelvaRex once per
 * dealership whether to include them, and saves a scheduled task for each one it accepts. The
 * public CreateTelvaRexSurvey takes such a task, reloads its sale or activity, maps it to an SDK
 * survey, then validates and sends it. GetDealershipReviews and GetVehicleReport map SDK reports
 * into DOTelvaRexSurveyResult records. GetDealershipRatingPublic downloads a public rating and
 * keeps it for twelve hours in the shared TelvaRexCache. Helper rule objects, the SDK client and
 * the per-dealership lookups are built lazily and live as long as the instance.
 */
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.BusinessRules;
using System.Net;
using System.IO;
using System.Web;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Business rules for TelvaRex. They schedule survey tasks, build and send survey payloads,
    /// read dealership reviews and vehicle reports, and fetch cached public dealer ratings. Helper
    /// rule objects, the client and the lookup caches are created lazily and shared by all calls on
    /// one instance.
    /// </summary>
    public class BRTelvaRex : BRBase
    {
     #region Constructors
     /// <summary>
     /// Delegates to the adapter overload and passes a null adapter through to BRBase; the cast
     /// gives the null literal that overload's parameter type.
     /// </summary>
     public BRTelvaRex(UserSessionContextBase userSession) : this (userSession, (IConnectionAdapter) null)
     {}

     public BRTelvaRex(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter)
     {}

        public BRTelvaRex(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter, DODealerzoneConfig config) : base(userSession, connectionAdapter)
        { }
        #endregion

        #region Private Data Access

        /// <summary>
        /// Data access object, built on the first read of DA and then reused for every query and
        /// every CurrentDateTime read in this instance.
        /// </summary>
        private DATelvaRex _da;
		/// <summary>
		/// Gets the DATelvaRex object.
		/// </summary>
		private DATelvaRex DA
		{
			get
			{
				if (_da == null)
				{
					// The base time zone from the general configuration is handed to the data
					// access object, so the first DA access also builds BREnvironment and reads
					// that configuration. CurrentDateTime, which drives the task windows, the task
					// start dates and the rating cache times, comes from this object.
					_da = new DATelvaRex(CurrentUserSession, CurrentConnectionAdapter, this.BREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
				}
				return _da;
			}
		}

        #endregion

        #region Private Business Rules

        private BREnvironment _brEnvironment;
		/// <summary>
		/// Supplies configuration, lookup captions and enum values, and email validation to the
		/// survey and client code below.
		/// </summary>
		private BREnvironment BREnvironment
		{
			get
			{
				if (_brEnvironment == null)
				{
					_brEnvironment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
					// CacheMode and OperatingMode are copied only when the helper is created, so
					// changing them on this instance later does not reach a helper that is already
					// built. Every helper property below follows the same pattern: create once,
					// then copy both modes.
					_brEnvironment.CacheMode = this.CacheMode;
					_brEnvironment.OperatingMode = this.OperatingMode;
				}
				return _brEnvironment;
			}
		}

        private BRCompany _brCompany;
		/// <summary>
		/// Loads companies, users and contacts that a sale or opportunity did not bring with it,
		/// and attaches them to that record.
		/// </summary>
		private BRCompany BRCompany
		{
			get
			{
				if (_brCompany == null)
				{
					_brCompany = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
					_brCompany.CacheMode = this.CacheMode;
					_brCompany.OperatingMode = this.OperatingMode;
				}
				return _brCompany;
			}
		}

        private BRVehicle _brVehicle;
        /// <summary>
        /// Used only to load the vehicle of an opportunity activity when none is attached.
        /// </summary>
        private BRVehicle BRVehicle
        {
            get
            {
                if (_brVehicle == null)
                {
                    _brVehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
                    _brVehicle.CacheMode = this.CacheMode;
                    _brVehicle.OperatingMode = this.OperatingMode;
                }
                return _brVehicle;
            }
        }

        private BRInterface _brInterface;
        /// <summary>
        /// Source of the TelvaRex export spec. The three per-dealership checks send its FTP
        /// username to TelvaRex.
        /// </summary>
        private BRInterface BRInterface
        {
            get
            {
                if (_brInterface == null)
                {
                    _brInterface = new BRInterface(CurrentUserSession, CurrentConnectionAdapter);
                    _brInterface.CacheMode = this.CacheMode;
                    _brInterface.OperatingMode = this.OperatingMode;
                }
                return _brInterface;
            }
        }

        private BRTrade _brTrade;
        /// <summary>
        /// Reloads sales, opportunity activities and opportunities by id when a task is turned into
        /// a survey.
        /// </summary>
        private BRTrade BRTrade
        {
            get
            {
                if (_brTrade == null)
                {
                    _brTrade = new BRTrade(CurrentUserSession, CurrentConnectionAdapter);
                    _brTrade.CacheMode = this.CacheMode;
                    _brTrade.OperatingMode = this.OperatingMode;
                }
                return _brTrade;
            }
        }

        private BRWorkflow _brWorkflow;
        /// <summary>
        /// Creates and saves the scheduled survey tasks built by GenerateTelvaRexTasks.
        /// </summary>
        private BRWorkflow BRWorkflow
        {
            get
            {
                if (_brWorkflow == null)
                {
                    _brWorkflow = new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter);
                    _brWorkflow.CacheMode = this.CacheMode;
                    _brWorkflow.OperatingMode = this.OperatingMode;
                }
                return _brWorkflow;
            }
        }

        private BRDealerzone _brDealerzone;
        /// <summary>
        /// Provides the account settings that hold the encrypted FTP username, and the dealerzone
        /// account used to find public rating ids.
        /// </summary>
        private BRDealerzone BRDealerzone
        {
            get
            {
                if (_brDealerzone == null)
                {
                    _brDealerzone = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
                    _brDealerzone.CacheMode = this.CacheMode;
                    _brDealerzone.OperatingMode = this.OperatingMode;
                }
                return _brDealerzone;
            }
        }
        #endregion

        #region Integration

        /// <summary>
        /// One SDK client per instance. Every survey, report and dealership check in this class
        /// goes through it.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.TelvaRexClient _telvaRexClient;
        private TelvaRex.Api.Sdk.v1.TelvaRexClient TelvaRexClient
        {
            get
            {
                if (_telvaRexClient == null)
                {
                    // The three credentials are stored encrypted in the configuration container.
                    // They are decrypted with the session's encryption key only when the client is
                    // first built, so a changed setting reaches only a new instance. The third
                    // value is read from the token field and passed as the publisher id.
                    string clientId = Utilities.Common.Cryptography.Hashing.Decrypt(this.BREnvironment.SelectConfigContainer().AccessKeyTelvaRexClientId, CurrentUserSession.EncryptionKey);
                    string clientSecret = Utilities.Common.Cryptography.Hashing.Decrypt(this.BREnvironment.SelectConfigContainer().AccessKeyTelvaRexClientSecret, CurrentUserSession.EncryptionKey);
                    string publisherId = Utilities.Common.Cryptography.Hashing.Decrypt(this.BREnvironment.SelectConfigContainer().AccessKeyTelvaRexClientToken, CurrentUserSession.EncryptionKey);
                    _telvaRexClient = new TelvaRex.Api.Sdk.v1.TelvaRexClient(clientId, clientSecret, publisherId);
                }
                return _telvaRexClient;
            }
        }

        /// <summary>
        /// Runs two passes over recent records and schedules one survey task for each record whose
        /// dealership passes the checks. The per-company caches are local to the call, so each run
        /// asks TelvaRex afresh. Within a run, each company is asked at most once per check.
        /// </summary>
        public string GenerateTelvaRexTasks()
        {
            string message = string.Empty;

            // Read once so that every task created in this run gets the same start date; the day
            // windows below read CurrentDateTime again.
            DateTime currentDateTime = this.DA.CurrentDateTime;
            // Maps company id to the DealershipEnabled answer. Both passes share it, so a company
            // already seen among the sales is not asked again for its opportunities.
            Dictionary<Guid, bool> cache = new Dictionary<Guid, bool>();
            // Maps company id to the DealershipPremium answer. It is filled only in the
            // opportunity pass.
            Dictionary<Guid, bool> dnpCache = new Dictionary<Guid, bool>();

            // Generate tasks for all invoiced sales that started in the 5 to 15 day range in the past.
            DateTime sales_delStartDateFrom = this.DA.CurrentDateTime.AddDays(-15);
            // With a current time of day 20 at 09:00, the window runs from day 5 at 09:00 to day
            // 15 at 09:00. The time of day is kept, not truncated.
            DateTime sales_delStartDateTo = this.DA.CurrentDateTime.AddDays(-5);
            // The query key selects the records, and the two bounds are passed earlier bound
            // first.
            DOBaseCollection sales = this.DA.SelectWhere(typeof(DOSale),
                BRApp.SelectGeneratedTasksTelvaRexSurveySales, new object[] { sales_delStartDateFrom, sales_delStartDateTo });
            if (sales.Count > 0)
            { 
                foreach (DOSale sale in sales)
                {
                    // The first sale of each company decides for all of that company's sales. A
                    // missing company is loaded and attached to the sale before the check, because
                    // the check needs its Reference.
                    if (!cache.ContainsKey(sale.CompanyId))
                    {
                        if (sale.Company == null)
                            sale.Company = (DOContactBase)this.BRCompany.SelectCompany(sale.CompanyId);

                        // A thrown or failed check is stored as false, so one failure skips every
                        // sale of that company for the rest of this run.
                        cache.Add(sale.CompanyId, GetDealershipRatingRequired(sale.Company));
                    }

                    if (cache[sale.CompanyId])
                    {
                        // Each accepted sale gets its own task. Nothing here checks whether the
                        // sale already has one from an earlier run.
                        CreateSaleTelvaRexTask(sale, currentDateTime);
                    }
                }
            }

            // Generate tasks for all lost opportunities that started in the 10 to 20 day range in the past.
            DateTime oppur_startDateFrom = this.DA.CurrentDateTime.AddDays(-20);
            // With a current time of day 25, this window runs from day 5 to day 15, later in the
            // past than the sales window.
            DateTime oppur_startDateTo = this.DA.CurrentDateTime.AddDays(-10);
            // Lost is passed as the only status, cast to int inside an array as the query
            // parameter expects.
            DOBaseCollection oppurActivities = this.DA.SelectWhere(typeof(DOOpportunityActivity),
                BRApp.SelectGeneratedTasksTelvaRexSurveyDidNotPurchase, new object[] { oppur_startDateFrom, oppur_startDateTo, new int[] { (int)OpportunityStatus.Lost } });
            if (oppurActivities.Count > 0)
            {
                foreach (DOOpportunityActivity oppAct in oppurActivities)
                {
                    if (!cache.ContainsKey(oppAct.CompanyId))
                    {
                        if (oppAct.Company == null)
                            oppAct.Company = (DOContactBase)this.BRCompany.SelectCompany(oppAct.CompanyId);

                        cache.Add(oppAct.CompanyId, GetDealershipRatingRequired(oppAct.Company));
                    }

                    // The premium check is cached separately from the enabled check. The company
                    // may already be attached from the first check, and then it is not loaded
                    // again.
                    if (!dnpCache.ContainsKey(oppAct.CompanyId))
                    {
                        if (oppAct.Company == null)
                            oppAct.Company = (DOContactBase)this.BRCompany.SelectCompany(oppAct.CompanyId);

                        dnpCache.Add(oppAct.CompanyId, GetDealershipRatingRequiredDNP(oppAct.Company));
                    }

                    // An activity gets a task only when its company passes both checks. A
                    // dealership that is enabled but not premium therefore gets sale tasks but no
                    // opportunity tasks.
                    if (cache[oppAct.CompanyId] && dnpCache[oppAct.CompanyId])
                    {
                        CreateOpportunityTelvaRexTask(oppAct, currentDateTime);
                    }
                }
            }

            return message;

        }

        /// <summary>
        /// Tasks are scheduled with medium priority, start at the run time and are assigned to the
        /// server user. Both the sale object and its id are set, but CreateTelvaRexSurvey reads
        /// only Sale1Id to decide the task's kind.
        /// </summary>
        private void CreateSaleTelvaRexTask(DOSale sale, DateTime currentDateTime)
        {
            DOTask task = this.BRWorkflow.CreateTask(TaskType.SaleTelvaRexSurvey, TaskStatus.Scheduled, TaskPriority.Medium);
            task.Name = "Process Sale For TelvaRex.";
            task.StartDate = currentDateTime;
            task.Sale1 = sale;
            task.Sale1Id = sale.Id;
            task.AssigneeId = GeneralConstants.ServerUserId;

            this.BRWorkflow.SaveTask(null, task);

        }

        /// <summary>
        /// Opportunity tasks use the same SaleTelvaRexSurvey type as sale tasks. They are told
        /// apart only by which id is set, OpportActivity1Id here and Sale1Id for sales.
        /// </summary>
        private void CreateOpportunityTelvaRexTask(DOOpportunityActivity oppAct, DateTime currentDateTime)
        {
            DOTask task = this.BRWorkflow.CreateTask(TaskType.SaleTelvaRexSurvey, TaskStatus.Scheduled, TaskPriority.Medium);
            task.Name = "Process Sale For TelvaRex.";
            task.StartDate = currentDateTime;
            task.OpportActivity1 = oppAct;
            task.OpportActivity1Id = oppAct.Id;
            task.AssigneeId = GeneralConstants.ServerUserId;

            this.BRWorkflow.SaveTask(null, task);
        }

        /// <summary>
        /// Disallowed products are cached per dealership id for the life of this instance. A change
        /// made at TelvaRex is only seen by a new BRTelvaRex.
        /// </summary>
        private Dictionary<Guid, TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts> _dealershipDisallowedDict = null;
        /// <summary>
        /// Created empty on first use. Entries are added only by GetDealershipRatingRequired with a
        /// product argument and are never removed.
        /// </summary>
        private Dictionary<Guid, TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts> DealershipDisallowedDict
        {
            get
            {
                if (_dealershipDisallowedDict == null)
                {
                    _dealershipDisallowedDict = new Dictionary<Guid, TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts>();
                }
                return _dealershipDisallowedDict;
            }
        }
        
            /// <summary>
            /// Dispatches on the task's ids: a set Sale1Id wins, then a set OpportActivity1Id; with
            /// neither set, nothing is sent and an empty string comes back. The result is the
            /// validation or tolerated API message, and it is empty when the survey was sent or
            /// skipped without complaint. The accountSettings argument is used only for sales,
            /// because the opportunity path fetches its own from BRDealerzone.
            /// </summary>
            public string CreateTelvaRexSurvey(DOTask task, DealerzoneService.DTOAccountSettings accountSettings, DOExtenSpec extenSpec)
        {
            if (task.Sale1Id != Guid.Empty)
            {
                // The sale is reloaded by id rather than taken from task.Sale1, so the survey is
                // built from the stored sale.
                DOSale sale = this.BRTrade.SelectSale(task.Sale1Id, true);
                return CreateTelvaRexSurvey(sale, accountSettings, extenSpec);
            }
            else if (task.OpportActivity1Id != Guid.Empty)
            {
                // The activity is reloaded by id in the same way. The overload called next loads
                // whatever related records the activity lacks.
                DOOpportunityActivity activity = this.BRTrade.SelectOpportunityActivity(task.OpportActivity1Id, true);
                return CreateTelvaRexSurvey(activity, extenSpec);
            }

            return string.Empty;
        }

        /// <summary>
        /// Maps a sale into a new-survey object field by field, validates it and sends it. A
        /// missing related record only leaves its fields at defaults, and the validation step then
        /// decides whether that blocks the send. Exceptions whose message matches the listed texts
        /// become the return value; any other exception escapes to the caller.
        /// </summary>
        private string CreateTelvaRexSurvey(DOSale sale, DealerzoneService.DTOAccountSettings accountSettings, DOExtenSpec extenSpec)
        {
            TelvaRex.Api.Sdk.v1.DataObjects.Survey.DTONewSurvey createSurvey = new TelvaRex.Api.Sdk.v1.DataObjects.Survey.DTONewSurvey();

            // The FTP username is decrypted here with the server key, whereas
            // GetCredentialsForDealership decrypts the same setting with the session key.
            string key = Server.ServerSettings.GetServerEncryptionKey();

            createSurvey.FTPUsername = Utilities.Common.Cryptography.Hashing.Decrypt(accountSettings.FtpUsername, key);

            // Both survey dates use the later of the sale date and the delivery start date. A sale
            // dated day 3 with delivery starting day 7 is reported with day 7 as both sale and
            // delivery date.
            DateTime latestDate = new DateTime[] { sale.SaleDate, sale.DelStartDate }.Max();
            createSurvey.SaleDate = latestDate;
            createSurvey.DeliveryDate = latestDate;

            // With no company, every dealership field stays at its default.
            DOContactBase company = sale.Company;
            if (company != null)
            {
                createSurvey.DealershipName = company.LegalReference;
                createSurvey.DealershipAddress = company.EffectivePostalAddress1;
                createSurvey.DealershipSuburb = company.EffectivePostalSuburb;
                createSurvey.DealershipCity = company.EffectivePostalCityCaption;
                createSurvey.DealershipPostcode = company.EffectivePostalPostCode;
                createSurvey.DealershipEmail = company.PrimaryEmail;
                createSurvey.DealershipPhone = company.Phone;
                createSurvey.DealershipCode = company.Reference;
                // Coordinates are not looked up; zero is sent for both.
                createSurvey.DealershipLat = 0;
                createSurvey.DealershipLng = 0;
            }

            // SalesPerson and BusManager are each optional. When one is absent, its fields stay
            // unset.
            if (sale.SalesPerson != null)
            {
                createSurvey.SalesPersonEmail = sale.SalesPerson.PrimaryEmail;
                createSurvey.SalesPersonName = (sale.SalesPerson).Caption;
                createSurvey.SalesPersonPhone = sale.SalesPerson.Mobile;
            }

            if (sale.BusManager != null)
            {
                createSurvey.BusinessManagerEmail = sale.BusManager.PrimaryEmail;
                createSurvey.BusinessManagerName = (sale.BusManager).Caption;
                createSurvey.BusinessManagerPhone = sale.BusManager.Mobile;
            }

            DOContactBase primaryCustomer = sale.PrimaryCustomer;
            if (primaryCustomer != null)
            {
                DOContactBase contact = null;
                // For a company customer, the personal fields come from the second contact of the
                // first employee relation, and stay unset when the company has none. A person
                // customer supplies them directly. Any other class leaves contact null but still
                // maps to the Person contact type below, so validation then reports a missing
                // customer name.
                if (primaryCustomer.ContactClass == ContactClass.Company)
                {
                    createSurvey.CustomerCompanyName = primaryCustomer.Name;

                    // Find the contact relation from the company to the person.
                    DOBaseCollection contactRelations = primaryCustomer.GetEmployeeRelations();
                    if (contactRelations.Count > 0)
                        contact = ((DOContactRelation)contactRelations[0]).SecondContact;
                }
                else if (primaryCustomer.ContactClass == ContactClass.Person)
                {
                    contact = primaryCustomer;
                }

                createSurvey.CustomerContactType = GetTelvaRexContactType(primaryCustomer.ContactClass);
                // Email, phones and address come from the customer record itself, even when the
                // personal fields come from an employee contact.
                createSurvey.CustomerEmail = primaryCustomer.PrimaryEmail;
                createSurvey.CustomerMobile = primaryCustomer.Mobile;
                createSurvey.CustomerPhone = primaryCustomer.Phone;
                createSurvey.CustomerAddress = primaryCustomer.EffectivePostalAddress1;
                createSurvey.CustomerSuburb = primaryCustomer.EffectivePostalSuburb;
                createSurvey.CustomerCity = primaryCustomer.EffectivePostalCityCaption;
                createSurvey.CustomerPostcode = primaryCustomer.EffectivePostalPostCode;
                createSurvey.CustomerLat = 0;
                createSurvey.CustomerLng = 0;
                // BREnvironment turns the referral method id into its external caption.
                createSurvey.CustomerReferralMethod = this.BREnvironment.SelectLookupExternalCaption(primaryCustomer.ReferralMethodId);

                if (contact != null)
                {
                    createSurvey.CustomerFirstName = contact.FirstName;
                    createSurvey.CustomerLastName = contact.Name;
                    createSurvey.CustomerGender = GetTelvaRexGender(contact.Gender);
                    createSurvey.CustomerDateOfBirth = contact.BirthDate;
                    createSurvey.CustomerDriversLicenceNo = contact.LicenseNo;
                    createSurvey.CustomerDriversLicenceVersion = contact.LicenseVer;
                    createSurvey.CustomerMaritalStatus = GetTelvaRexMaritalStatus(contact.MaritalStatus);
                    createSurvey.CustomerJobTitle = contact.JobTitle;
                }
            }

            // Without a primary sale vehicle, no reference id or vehicle field is set, and
            // validation then reports at least the missing make and model.
            DOVehicle vehicle = sale.PrimarySaleVehicle;
            if (vehicle != null)
            {
                // The reference id joins the sale id and the vehicle id, so sale 1234 with vehicle
                // 56 gives BS-S-1234-56.
                createSurvey.ReferenceId = string.Format("BS-S-{0}-{1}", sale.SaleId, vehicle.VehicleId);
                createSurvey.VehicleInternalId = vehicle.VehicleId.ToString();
                createSurvey.VehicleStockNo = vehicle.StockNo.ToString();
                createSurvey.VehicleMake = vehicle.ManuCaption;
                createSurvey.VehicleModel = vehicle.ModelCaption;
                createSurvey.VehicleVariant = vehicle.VariantCaption;
                createSurvey.VehicleYear = vehicle.ManuYear;
                // BREnvironment resolves each vehicle lookup id to its external enum value. That
                // value is cast to the local enum and mapped to the SDK enum, and a value the
                // mapping does not list falls to that mapping's default.
                createSurvey.VehicleBodyStyle = GetTelvaRexBodyStyle((VehicleBodyStyle)this.BREnvironment.SelectLookupExternalEnum(vehicle.BodyStyleId));
                createSurvey.VehiclePlateNo = vehicle.RegNo;
                createSurvey.VehicleChassisNo = vehicle.ChassisNo;
                createSurvey.VehicleVINNo = vehicle.VIN;
                createSurvey.VehicleColour = vehicle.ExtColorCaption;
                createSurvey.VehicleDoorNo = vehicle.DoorNo;
                createSurvey.VehicleSeatMaterial = GetTelvaRexSeatMaterial((VehicleSeatMaterial)this.BREnvironment.SelectLookupExternalEnum(vehicle.SeatMaterialId));
                createSurvey.VehicleSeatNo = vehicle.SeatNo;
                createSurvey.VehicleAirbagNo = vehicle.AirbagNo;
                createSurvey.VehicleEngineSizeCC = vehicle.EngineSize;
                createSurvey.VehicleEngineType = GetTelvaRexEngineType((VehicleEngineType)this.BREnvironment.SelectLookupExternalEnum(vehicle.EngineType1Id));
                createSurvey.VehicleFuelType = GetTelvaRexFuelType((VehicleFuelType)this.BREnvironment.SelectLookupExternalEnum(vehicle.FuelType1Id));
                createSurvey.VehicleTransmissionType = GetTelvaRexTransmissionType((VehicleTransmissionType)this.BREnvironment.SelectLookupExternalEnum(vehicle.TransmissionId));
                // The gear count is read from the transmission lookup's CustomField1. TryParse
                // leaves 0 when the text is empty or not a whole number, so "6" gives 6 and "six"
                // gives 0.
                int transmissionGear = 0;
                int.TryParse(vehicle.Transmission.CustomField1, out transmissionGear);
                createSurvey.VehicleTransmissionGearNo = transmissionGear;
                createSurvey.VehicleDriveSystem = GetTelvaRexVehicleDriveSystem((VehicleDriveSystem)this.BREnvironment.SelectLookupExternalEnum(vehicle.DriveSystemId));
                createSurvey.VehicleCylinderNo = vehicle.CylinderNo;
                createSurvey.VehicleOdometerKm = vehicle.OdoReading;
                createSurvey.VehicleFeatures = vehicle.CombinedFeatureCaption;
            }

            // Validation runs before the new-vehicle check, so its messages are returned even for
            // a survey that would not be sent.
            string apiValidationMessage = ValidateTelvaRexSurvey(createSurvey);

            bool callTelvaRexApi = true;
            // When the extension spec excludes new vehicles and this vehicle is flagged brand new,
            // nothing is sent. With no other problems, the method then returns an empty string,
            // the same as after a successful send.
            if ((extenSpec.VehTelvaRexExcludeNewVehicles) && (vehicle != null) && vehicle.PurchaseFlagsIsBrandNew)
            { callTelvaRexApi = false; }
            if (string.IsNullOrEmpty(apiValidationMessage) && callTelvaRexApi)
            {
                try
                {
                    TelvaRexClient.CreateSurvey(createSurvey);
                }
                catch (Exception ex)
                {
                    // Case-insensitive substring checks pick out rejections caused by the customer
                    // data, and their text is returned like a validation message. Any other
                    // failure is rethrown with its original stack.
                    if (ex.Message.IndexOf("invalid email", StringComparison.InvariantCultureIgnoreCase) >= 0
                        || ex.Message.IndexOf(" is too young", StringComparison.InvariantCultureIgnoreCase) >= 0
                        || ex.Message.IndexOf("customer age is incorrect", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        apiValidationMessage = ex.Message;
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return apiValidationMessage;
        }

        /// <summary>
        /// Builds and sends a did-not-purchase survey for an opportunity activity. Account settings
        /// are fetched here rather than passed in, and references missing from the activity are
        /// loaded. The parent opportunity is always loaded so that its company, salesperson and
        /// customer can serve as fallbacks. Results follow the sale path: empty on send or skip,
        /// otherwise validation text or tolerated API text.
        /// </summary>
        private string CreateTelvaRexSurvey(DOOpportunityActivity oppActivity, DOExtenSpec extenSpec)
        {
            TelvaRex.Api.Sdk.v1.DataObjects.DidNotPurchaseSurvey.DTONewDNPSurvey createSurvey = new TelvaRex.Api.Sdk.v1.DataObjects.DidNotPurchaseSurvey.DTONewDNPSurvey();
            DealerzoneService.DTOAccountSettings accountSettings = BRDealerzone.GetAccountSettings();
            string key = Server.ServerSettings.GetServerEncryptionKey();

            createSurvey.FTPUsername = Utilities.Common.Cryptography.Hashing.Decrypt(accountSettings.FtpUsername, key);

            // Loaded objects are attached to the activity, so later reads of these properties
            // reuse them.
            if (oppActivity.Company == null)
                oppActivity.Company = (DOContactBase)this.BRCompany.SelectCompany(oppActivity.CompanyId);
            if (oppActivity.SalesPerson == null)
                oppActivity.SalesPerson = (DOContactBase)this.BRCompany.SelectUser(oppActivity.SalesPersonId);
            if (oppActivity.Customer == null)
                oppActivity.Customer = this.BRCompany.SelectContactBase(oppActivity.CustomerId, true);
            if (oppActivity.Vehicle == null)
                oppActivity.Vehicle = this.BRVehicle.SelectVehicle(oppActivity.VehicleId, true);

            // The parent opportunity is read on every call, even when the activity already holds
            // every needed reference.
            DOOpportunity opportunity = this.BRTrade.SelectOpportunity(oppActivity.OpportId, true);
            if (opportunity.Company == null)
                opportunity.Company = (DOContactBase)this.BRCompany.SelectCompany(opportunity.CompanyId);
            if (opportunity.SalesPerson == null)
                opportunity.SalesPerson = this.BRCompany.SelectUser(opportunity.SalesPersonId);
            if (opportunity.Customer == null)
                opportunity.Customer = this.BRCompany.SelectContactBase(opportunity.CustomerId, true);

            // The test drive date is taken from the activity's start date.
            createSurvey.TestDriveDate = oppActivity.StartDate;

            // The activity's values are preferred, and the opportunity's are used only where the
            // activity's is null. The same rule applies to salesperson and customer below.
            DOContactBase dealership = oppActivity.Company ?? opportunity.Company;
            if (dealership != null)
            {
                createSurvey.DealershipName = dealership.LegalReference;
                createSurvey.DealershipAddress = dealership.EffectivePostalAddress1;
                createSurvey.DealershipSuburb = dealership.EffectivePostalSuburb;
                createSurvey.DealershipCity = dealership.EffectivePostalCityCaption;
                createSurvey.DealershipPostcode = dealership.EffectivePostalPostCode;
                createSurvey.DealershipEmail = dealership.PrimaryEmail;
                createSurvey.DealershipPhone = dealership.Phone;
                createSurvey.DealershipCode = dealership.Reference;
                createSurvey.DealershipLat = 0;
                createSurvey.DealershipLng = 0;
            }

            DOContactBase salesPerson = oppActivity.SalesPerson ?? opportunity.SalesPerson;
            if (salesPerson != null)
            {
                createSurvey.SalesPersonEmail = salesPerson.PrimaryEmail;
                createSurvey.SalesPersonName = (salesPerson).Caption;
                createSurvey.SalesPersonPhone = salesPerson.Mobile;
            }

            DOContactBase primaryCustomer = oppActivity.Customer ?? opportunity.Customer;
            if (primaryCustomer != null)
            {
                DOContactBase contact = null;
                if (primaryCustomer.ContactClass == ContactClass.Company)
                {
                    createSurvey.CustomerCompanyName = primaryCustomer.Name;

                    // Find the contact relation from the company to the person.
                    DOBaseCollection contactRelations = primaryCustomer.GetEmployeeRelations();
                    if (contactRelations.Count > 0)
                        contact = ((DOContactRelation)contactRelations[0]).SecondContact;
                }
                else if (primaryCustomer.ContactClass == ContactClass.Person)
                {
                    contact = primaryCustomer;
                }

                createSurvey.CustomerContactType = GetTelvaRexContactType(primaryCustomer.ContactClass);
                createSurvey.CustomerEmail = primaryCustomer.PrimaryEmail;
                createSurvey.CustomerMobile = primaryCustomer.Mobile;
                createSurvey.CustomerPhone = primaryCustomer.Phone;
                createSurvey.CustomerAddress = primaryCustomer.EffectivePostalAddress1;
                createSurvey.CustomerSuburb = primaryCustomer.EffectivePostalSuburb;
                createSurvey.CustomerCity = primaryCustomer.EffectivePostalCityCaption;
                createSurvey.CustomerPostcode = primaryCustomer.EffectivePostalPostCode;
                createSurvey.CustomerLat = 0;
                createSurvey.CustomerLng = 0;
                createSurvey.CustomerReferralMethod = this.BREnvironment.SelectLookupExternalCaption(primaryCustomer.ReferralMethodId);

                if (contact != null)
                {
                    createSurvey.CustomerFirstName = contact.FirstName;
                    createSurvey.CustomerLastName = contact.Name;
                    createSurvey.CustomerGender = GetTelvaRexGender(contact.Gender);
                    createSurvey.CustomerDateOfBirth = contact.BirthDate;
                    createSurvey.CustomerDriversLicenceNo = contact.LicenseNo;
                    createSurvey.CustomerDriversLicenceVersion = contact.LicenseVer;
                    createSurvey.CustomerMaritalStatus = GetTelvaRexMaritalStatus(contact.MaritalStatus);
                    createSurvey.CustomerJobTitle = contact.JobTitle;
                }
            }

            // The vehicle has no opportunity fallback. An activity without a vehicle fails
            // validation on at least make and model.
            DOVehicle vehicle = oppActivity.Vehicle;
            if (vehicle != null)
            {
                // The reference id uses the activity id in place of a sale id, with the same
                // prefix as the sale path.
                createSurvey.ReferenceId = string.Format("BS-S-{0}-{1}", oppActivity.OpportActivityId, vehicle.VehicleId);
                createSurvey.VehicleInternalId = vehicle.VehicleId.ToString();
                createSurvey.VehicleStockNo = vehicle.StockNo.ToString();
                createSurvey.VehicleMake = vehicle.ManuCaption;
                createSurvey.VehicleModel = vehicle.ModelCaption;
                createSurvey.VehicleVariant = vehicle.VariantCaption;
                createSurvey.VehicleYear = vehicle.ManuYear;
                createSurvey.VehicleBodyStyle = GetTelvaRexBodyStyle((VehicleBodyStyle)this.BREnvironment.SelectLookupExternalEnum(vehicle.BodyStyleId));
                createSurvey.VehiclePlateNo = vehicle.RegNo;
                createSurvey.VehicleChassisNo = vehicle.ChassisNo;
                createSurvey.VehicleVINNo = vehicle.VIN;
                createSurvey.VehicleColour = vehicle.ExtColorCaption;
                createSurvey.VehicleDoorNo = vehicle.DoorNo;
                createSurvey.VehicleSeatMaterial = GetTelvaRexSeatMaterial((VehicleSeatMaterial)this.BREnvironment.SelectLookupExternalEnum(vehicle.SeatMaterialId));
                createSurvey.VehicleSeatNo = vehicle.SeatNo;
                createSurvey.VehicleAirbagNo = vehicle.AirbagNo;
                createSurvey.VehicleEngineSizeCC = vehicle.EngineSize;
                createSurvey.VehicleEngineType = GetTelvaRexEngineType((VehicleEngineType)this.BREnvironment.SelectLookupExternalEnum(vehicle.EngineType1Id));
                createSurvey.VehicleFuelType = GetTelvaRexFuelType((VehicleFuelType)this.BREnvironment.SelectLookupExternalEnum(vehicle.FuelType1Id));
                createSurvey.VehicleTransmissionType = GetTelvaRexTransmissionType((VehicleTransmissionType)this.BREnvironment.SelectLookupExternalEnum(vehicle.TransmissionId));
                int transmissionGear = 0;
                int.TryParse(vehicle.Transmission.CustomField1, out transmissionGear);
                createSurvey.VehicleTransmissionGearNo = transmissionGear;
                createSurvey.VehicleDriveSystem = GetTelvaRexVehicleDriveSystem((VehicleDriveSystem)this.BREnvironment.SelectLookupExternalEnum(vehicle.DriveSystemId));
                createSurvey.VehicleCylinderNo = vehicle.CylinderNo;
                createSurvey.VehicleOdometerKm = vehicle.OdoReading;
                createSurvey.VehicleFeatures = vehicle.CombinedFeatureCaption;
            }


            string apiValidationMessage = ValidateTelvaRexSurvey(createSurvey);

            bool callTelvaRexApi = true;
            if ((extenSpec.VehTelvaRexExcludeNewVehicles) && (vehicle != null) && vehicle.PurchaseFlagsIsBrandNew)
            { callTelvaRexApi = false; }
            if (string.IsNullOrEmpty(apiValidationMessage) && callTelvaRexApi)
            {
                try
                {
                    DOContactBase company = oppActivity.Company;
                    // Besides validation and the new-vehicle rule, the dealership must not have
                    // DidNotPurchaseSurvey among its disallowed products. If it does, nothing is
                    // sent and the empty validation result is returned. The company loaded for
                    // this check is written back to the activity only when no exception is raised.
                    if (GetDealershipRatingRequired(oppActivity.CompanyId, ref company, TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts.DidNotPurchaseSurvey))
                    { TelvaRexClient.CreateDidNotPurchaseSurvey(createSurvey); }
                    oppActivity.Company = company;
                }
                catch (Exception ex)
                {
                    // Besides the customer-data rejections of the sale path, this path also
                    // tolerates a reply saying the account is not in the FTP group.
                    if (ex.Message.IndexOf("is not in the FTP group", StringComparison.InvariantCultureIgnoreCase) >= 0
                        || ex.Message.IndexOf("invalid email", StringComparison.InvariantCultureIgnoreCase) >= 0
                        || ex.Message.IndexOf(" is too young", StringComparison.InvariantCultureIgnoreCase) >= 0
                        || ex.Message.IndexOf("customer age is incorrect", StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        apiValidationMessage = ex.Message;
                    }
                    else
                    {
                        throw;
                    }
                }
            }

            return apiValidationMessage;
        }

        /// <summary>
        /// Returns false only when the cached disallowed flags for this dealership include the
        /// product. The first call per dealership asks TelvaRex and caches the answer. A failed
        /// lookup caches None, which makes every product required. Passing None as the product
        /// would always give false, because HasFlag with zero is always true.
        /// </summary>
        private bool GetDealershipRatingRequired(Guid contactId, ref DOContactBase dealership, TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts product)
        {

            // On the first request for a dealership, the company is loaded when the caller has
            // none and passed back through the ref parameter, and then the disallowed flags are
            // cached. Later requests use the cache only and leave dealership untouched.
            if (!DealershipDisallowedDict.ContainsKey(contactId))
            {
                if (dealership == null)
                    dealership = (DOContactBase)this.BRCompany.SelectCompany(contactId);

                // The cache key is the id passed in, not an id read from the loaded dealership.
                DealershipDisallowedDict.Add(contactId, GetDealershipRatingDisallowedProducts(dealership));
            }

            bool require = true;

            // Cached flags that contain DidNotPurchaseSurvey make HasFlag(DidNotPurchaseSurvey)
            // true, so require becomes false and that survey is not sent.
            if (DealershipDisallowedDict.ContainsKey(contactId) && DealershipDisallowedDict[contactId].HasFlag(product))
                require = false;

            return require;
        }

        /// <summary>
        /// Collects every problem rather than stopping at the first, with each message followed by
        /// Environment.NewLine. An empty result means the survey may be sent. A survey with year 0
        /// and no model returns "No vehicle year" and "No vehicle model" on separate lines.
        /// </summary>
        private string ValidateTelvaRexSurvey(TelvaRex.Api.Sdk.v1.DataObjects.Survey.DTONewSurvey createSurvey)
        {
            string message = string.Empty;

            if (createSurvey.VehicleYear <= 0)
                message += "No vehicle year" + Environment.NewLine;

            if (string.IsNullOrWhiteSpace(createSurvey.VehicleMake))
                message += "No vehicle make" + Environment.NewLine;

            if (string.IsNullOrWhiteSpace(createSurvey.VehicleModel))
                message += "No vehicle model" + Environment.NewLine;

            // A missing email adds a message, and any message blocks the send, so a survey without
            // an email is never sent. Otherwise, whatever BREnvironment.ValidateEmail returns is
            // appended unchanged.
            if (string.IsNullOrWhiteSpace(createSurvey.CustomerEmail))
            { message += "No customer email (ignore if corporate client)" + Environment.NewLine; }
            else
            {
                message += this.BREnvironment.ValidateEmail(createSurvey.CustomerEmail);
            }

            // The name check depends on the contact type: a person needs both first and last name,
            // and a company needs the company name.
            if (createSurvey.CustomerContactType == TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType.Person)
            {
                if (string.IsNullOrWhiteSpace(createSurvey.CustomerFirstName) || string.IsNullOrWhiteSpace(createSurvey.CustomerLastName))
                    message += "Missing customer name." + Environment.NewLine;
            }
            else if (createSurvey.CustomerContactType == TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType.Company)
            {
                if (string.IsNullOrWhiteSpace(createSurvey.CustomerCompanyName))
                    message += "Missing customer company name." + Environment.NewLine;
            }

            return message;
        }

        /// <summary>
        /// Applies the same rules as the new-survey overload to the did-not-purchase object. Since
        /// the two SDK types differ, a rule change has to be made in both.
        /// </summary>
        private string ValidateTelvaRexSurvey(TelvaRex.Api.Sdk.v1.DataObjects.DidNotPurchaseSurvey.DTONewDNPSurvey createSurvey)
        {
            string message = string.Empty;

            if (createSurvey.VehicleYear <= 0)
                message += "No vehicle year" + Environment.NewLine;

            if (string.IsNullOrWhiteSpace(createSurvey.VehicleMake))
                message += "No vehicle make" + Environment.NewLine;

            if (string.IsNullOrWhiteSpace(createSurvey.VehicleModel))
                message += "No vehicle model" + Environment.NewLine;

            if (string.IsNullOrWhiteSpace(createSurvey.CustomerEmail))
            { message += "No customer email (ignore if corporate client)" + Environment.NewLine; }
            else
            {
                message += this.BREnvironment.ValidateEmail(createSurvey.CustomerEmail);
            }

            if (createSurvey.CustomerContactType == TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType.Person)
            {
                if (string.IsNullOrWhiteSpace(createSurvey.CustomerFirstName) || string.IsNullOrWhiteSpace(createSurvey.CustomerLastName))
                    message += "Missing customer name." + Environment.NewLine;
            }
            else if (createSurvey.CustomerContactType == TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType.Company)
            {
                if (string.IsNullOrWhiteSpace(createSurvey.CustomerCompanyName))
                    message += "Missing customer company name." + Environment.NewLine;
            }

            return message;
        }

        /// <summary>
        /// Returns an empty collection when no account settings are found, because the FTP username
        /// then stays null. The dealership reference may still be null and is passed on as it is.
        /// Dates go to TelvaRex in UTC, and ToUniversalTime treats a DateTime of unspecified kind
        /// as local time.
        /// </summary>
        public DOBaseCollection GetDealershipReviews(DOContactBase dealership, DOContactBase salesperson, DOContactBase businessManager, DateTime startDate, DateTime endDate)
        {
            DOBaseCollection result = new DOBaseCollection();

            string ftpUsername = null;
            string dealershipReference = null;
            GetCredentialsForDealership(dealership, out ftpUsername, out dealershipReference);

            if (ftpUsername != null)
            {
                // The salesperson and business manager filters are sent as the contacts' captions,
                // and only for contacts with a non-empty id. Otherwise null is sent for that
                // filter.
                List<TelvaRex.Api.Sdk.v1.DataObjects.Reports.DTODealershipReview> apiResult = TelvaRexClient.GetDealershipReviews(
                    ftpUsername, dealershipReference,
                    startDate.ToUniversalTime(), endDate.ToUniversalTime(),
                    (salesperson != null && salesperson.ContactId != Guid.Empty) ? (salesperson).Caption : null,
                    (businessManager != null && businessManager.ContactId != Guid.Empty) ? (businessManager).Caption : null);

                // Each review becomes one result record, in the order the client returns them.
                foreach (var item in apiResult)
                {
                    result.Add(CreateReportItem(item));
                }
            }

            return result;
        }

        /// <summary>
        /// Looks up ratings by the vehicle's manufacture year, make caption and model caption, and
        /// returns null when TelvaRex has no report. The vehicle must not be null.
        /// </summary>
        public DOTelvaRexSurveyResult GetVehicleReport(DOVehicle vehicle)
        {
                DOTelvaRexSurveyResult result = null;

                TelvaRex.Api.Sdk.v1.DataObjects.Reports.DTOVehicleReport apiResult = TelvaRexClient.GetVehicleReport(vehicle.ManuYear, vehicle.ManuCaption, vehicle.ModelCaption);

                if (apiResult != null)
                {
                    result = CreateReportItem(apiResult);
                }
            


            return result;
        }

            /// <summary>
            /// Same lookup as the vehicle overload, with the year, make and model given directly.
            /// </summary>
            public DOTelvaRexSurveyResult GetVehicleReport(int year, string manu, string model)
            {
                TelvaRex.Api.Sdk.v1.DataObjects.Reports.DTOVehicleReport apiResult = TelvaRexClient.GetVehicleReport(year, manu, model);

                DOTelvaRexSurveyResult result = null;
                if (apiResult != null)
                {
                    result = CreateReportItem(apiResult);
                }

            return result;
        }

        /// <summary>
        /// Copies a dealership review field by field. The model rating fields used by vehicle
        /// reports stay at their defaults.
        /// </summary>
        private DOTelvaRexSurveyResult CreateReportItem(TelvaRex.Api.Sdk.v1.DataObjects.Reports.DTODealershipReview review)
        {
            DOTelvaRexSurveyResult result = new DOTelvaRexSurveyResult();

            result.VehicleStockNo = review.VehicleStockNo;
            result.VehicleYear = review.VehicleYear;
            result.VehicleMake = review.VehicleMake;
            result.VehicleModel = review.VehicleModel;
            result.VehicleVariant = review.VehicleVariant;

            result.DealershipName = review.DealershipName;
            result.SaleDate = review.SaleDate;
            result.SalespersonName = review.SalesPersonName;
            result.BusinessManagerName = review.BusinessManagerName;
            result.SurveyDate = review.SurveyDate;
            result.RatingCustomerService = review.RatingCustomerService;
            result.RatingKnowledge = review.RatingKnowledge;
            result.RatingFacilities = review.RatingFacilities;
            result.RatingFinanceInsurance = review.RatingFinanceInsurance;
            result.RatingTradeIn = review.RatingTradeIn;
            result.RatingOverall = review.RatingOverall;
            result.Comment = review.Comment;
            result.WouldRecommend = review.WouldRecommend;
            result.IsConfidential = review.IsConfidential;
            result.ReviewedBy = review.ReviewedBy;
            result.HasDealerResponse = review.HasDealerResponse;
            result.DealerResponse = review.DealerResponse;

            return result;
        }

        /// <summary>
        /// Copies the model ratings and review count, then turns each recent helpful comment into
        /// its own result record holding only the text and the date.
        /// </summary>
        private DOTelvaRexSurveyResult CreateReportItem(TelvaRex.Api.Sdk.v1.DataObjects.Reports.DTOVehicleReport vehicle)
        {
            DOTelvaRexSurveyResult result = new DOTelvaRexSurveyResult();

            result.VehicleYear = vehicle.Year;
            result.VehicleMake = vehicle.Make;
            result.VehicleModel = vehicle.Model;


            result.RatingAppearance = vehicle.RatingAppearance;
            result.RatingFuelEconomy = vehicle.RatingFuelEconomy;
            result.RatingPerformance = vehicle.RatingPerformance;
            result.RatingPrice = vehicle.RatingPrice;
            result.RatingReliability = vehicle.RatingReliability;
            result.RatingSafety = vehicle.RatingSafety;
            result.RatingSpace = vehicle.RatingSpace;
            result.ReviewCount = vehicle.ReviewCount;

            foreach (TelvaRex.Api.Sdk.v1.DataObjects.Reports.DTOVehicleComment comment in vehicle.RecentHelpfulComments)
                result.RecentHelpfulComments.Add(CreateReportItem(comment));

            return result;
        }

        /// <summary>
        /// The date copied is the comment's UTC date, stored in SurveyDate.
        /// </summary>
        private DOTelvaRexSurveyResult CreateReportItem(TelvaRex.Api.Sdk.v1.DataObjects.Reports.DTOVehicleComment comment)
        {
            DOTelvaRexSurveyResult result = new DOTelvaRexSurveyResult();
            result.Comment = comment.Comments;
            result.SurveyDate = comment.CommentDateUtc;
            return result;
        }

        /// <summary>
        /// Looks for the public id in this order: an override on the dealership's extension record,
        /// then the dealerzone dealership whose Reference equals this one's, but only when its
        /// rating is published. A parent id, when present, replaces the dealership's own, so with
        /// own id A and parent id G the rating for G is fetched. When no id is found, the private
        /// overload returns null.
        /// </summary>
        public DTIDealerRatingValues GetDealershipRatingPublic(DOContactBase dealership, bool suppressExceptions = true)
        {
            string publicDealershipId = string.Empty;

            if (dealership.ContactExtDealership != null && !string.IsNullOrWhiteSpace(dealership.ContactExtDealership.TelvaRexPublicIdOverride))
            {
                // Check to see if the public id has been overriden on the dealership contact.
                publicDealershipId = dealership.ContactExtDealership.TelvaRexPublicIdOverride;
            }
            else
            {
                // Look for telvarex integration in the dealerzone
                try
                {
                    DODealerzoneAccount account = this.BRDealerzone.GetDealerzoneAccount();
                    // A null account leaves the id empty, which ends in a null result.
                    if (account != null)
                    {
                        // Reference matching uses string Equals, so it is exact and
                        // case-sensitive.
                        DODealerzoneDealership dealershipCustomer = account.Dealerships.FirstOrDefault(d => d.Reference.Equals(dealership.Reference));
                        if ((dealershipCustomer != null) && (dealershipCustomer.TelvaRexInfo != null)
                            && (dealershipCustomer.TelvaRexInfo.IsRatingPublished))
                        {
                            var info = dealershipCustomer.TelvaRexInfo;
                            publicDealershipId = info.DealershipPublicId;
                            if (!string.IsNullOrWhiteSpace(info.ParentPublicId))
                            {
                                // Use the parent (group) rating in preference to indivdual rating.
                                publicDealershipId = info.ParentPublicId;
                            }
                        }
                    }
                }
                catch
                {
                    #pragma warning disable S2486 //  we just want to be certain the call does not crash in any of general occurrences; then return value with no dealer rating data..
                    // With suppressExceptions left true, a failure leaves the id empty and the
                    // call ends with null. With false, the original exception is rethrown.
                    if (!suppressExceptions) { throw; }
                    #pragma warning restore S2486
                }
            }

            return GetDealershipRatingPublic(publicDealershipId, suppressExceptions);
        }

        /// <summary>
        /// Static, so this one lock serialises rating downloads across all instances and all
        /// dealership ids.
        /// </summary>
        private static Object _freshLockObject = new Object();
        private DTIDealerRatingValues GetDealershipRatingPublic(string publicDealershipId, bool suppressExceptions = true)
        {
            // A blank id returns null without touching the cache.
            if (string.IsNullOrWhiteSpace(publicDealershipId))
                return null;

            string cacheKey = GetKey("DealershipRating" + publicDealershipId);
            DTIDealerRatingValues result = BRBase.TelvaRexCache.GetObject(cacheKey, DA.CurrentDateTime) as DTIDealerRatingValues;
            if (result == null)
            {
                // The unlocked read serves the common cache hit. The read inside the lock lets a
                // thread that waited behind a download use that download's result instead of
                // repeating it.
                lock (_freshLockObject)
                {
                    // last double check that we have not just previously updated while we were waiting for a lock.
                    result = BRBase.TelvaRexCache.GetObject(cacheKey, DA.CurrentDateTime) as DTIDealerRatingValues;
                    if (result == null)
                    {
                        try
                        {
                            string jsonAsString = string.Empty;
                            // The base address comes from server settings under the
                            // TelvaRexBusinessAddress key, with a built-in default. The public id
                            // is appended directly, so a configured base address must end with a
                            // slash.
                            System.Net.WebRequest request = System.Net.WebRequest.Create(Server.ServerSettings.GetServiceAddress("TelvaRexBusinessAddress", "https://telvarex.com.au/api/business/") + publicDealershipId);
                            request.Method = "GET";
                            // Both the response and the reader are disposed once the body has been
                            // read.
                            using (System.Net.WebResponse response = request.GetResponse())
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                            {
                                jsonAsString = sr.ReadToEnd();
                            }
                            // An empty body leaves result null.
                            if (!string.IsNullOrWhiteSpace(jsonAsString))
                            {
                                result = Newtonsoft.Json.JsonConvert.DeserializeObject<DTIDealerRatingValues>(jsonAsString);
                            }
                        }
                        catch
                        {
                            #pragma warning disable S2486 // we just want to be certain the call does not crash in any of general occurances; then return value with no dealer rating data.
                            // With suppression on, a failed request or unparsable JSON leaves
                            // result null, and execution continues to the cache write.
                            if (!suppressExceptions) { throw; }
                            #pragma warning restore S2486
                        }
                        // Note a value of 12 was hardcoded here. The IsRatingPublished value will be updated with the timely automated
                        //   calls to the Telvarex API. So there is no need to refresh the data until that value is known to become
                        //   false.
                        BRBase.TelvaRexCache.SetObject(cacheKey, result, DA.CurrentDateTime.AddHours(12), DA.CurrentDateTime);
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Returns false when there is no TelvaRex export spec, its FTP username is blank, the
        /// dealership reference is blank, or the API call throws.
        /// </summary>
        private bool GetDealershipRatingRequired(DOContactBase dealership)
        {
            // The export spec is read on every call, and GenerateTelvaRexTasks avoids repeated
            // calls by caching the answer per company. The spec's FTP username is sent as stored,
            // without the decryption that the survey paths apply to the account setting.
            bool result = false;
            DOExportSpec expSpec = this.BRInterface.SelectExportSpec(ExtenSpecKey.TelvaRex);

            // (600600 is the TelvaRex ExtenSpec ID) Check to see if BS has been disabled for this specific dealership.
            if (expSpec != null && !string.IsNullOrWhiteSpace(expSpec.PersistTypeFTPUsername)
                && !string.IsNullOrWhiteSpace(dealership.Reference))
            {
                try
                {
                    // The empty catch turns any client failure into false, which keeps the
                    // dealership's sales out of this run.
                    result = this.TelvaRexClient.DealershipEnabled(expSpec.PersistTypeFTPUsername, dealership.Reference);
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Has the same preconditions and failure handling as the enabled check, but asks
        /// DealershipPremium. A false here keeps the dealership's lost opportunities out of task
        /// generation.
        /// </summary>
        private bool GetDealershipRatingRequiredDNP(DOContactBase dealership)
        {
                bool result = false;
                DOExportSpec expSpec = this.BRInterface.SelectExportSpec(ExtenSpecKey.TelvaRex);

                // (600600 is the TelvaRex ExtenSpec ID) Check to see if BS has been disabled for this specific dealership.
                if (expSpec != null && !string.IsNullOrWhiteSpace(expSpec.PersistTypeFTPUsername)
                    && !string.IsNullOrWhiteSpace(dealership.Reference))
                {
                    try
                    {
                        result = this.TelvaRexClient.DealershipPremium(expSpec.PersistTypeFTPUsername, dealership.Reference);
                    }
                    catch { }
                }

                return result;
        }

        /// <summary>
        /// Starts from None, so a missing spec, a blank username or reference, or a thrown call all
        /// report no disallowed products. GetDealershipRatingRequired caches whatever this returns.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts GetDealershipRatingDisallowedProducts(DOContactBase dealership)
        {
            TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts result = TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexProducts.None;
            DOExportSpec expSpec = this.BRInterface.SelectExportSpec(ExtenSpecKey.TelvaRex);

            if (expSpec != null && !string.IsNullOrWhiteSpace(expSpec.PersistTypeFTPUsername)
                && !string.IsNullOrWhiteSpace(dealership.Reference))
            {
                try
                {
                    result = this.TelvaRexClient.DealershipDisallowedProducts(expSpec.PersistTypeFTPUsername, dealership.Reference);
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Each out value is null unless its source is present. The FTP username needs account
        /// settings and is decrypted with the session key; the reference needs a dealership with a
        /// non-blank Reference. GetDealershipReviews treats a null username as no access and
        /// returns no reviews.
        /// </summary>
        private void GetCredentialsForDealership(DOContactBase dealership, out string ftpUsername, out string dealershipReference)
        {
            string ftpUsernameResult = null;
            string dealershipReferenceResult = null;

            // Setup Security:
            DealerzoneService.DTOAccountSettings accountSettings = BRDealerzone.GetAccountSettings();
            if (accountSettings != null)
            {
                ftpUsernameResult = Utilities.Common.Cryptography.Hashing.Decrypt(accountSettings.FtpUsername, CurrentUserSession.EncryptionKey);
            }
            if ((dealership != null) && (!string.IsNullOrWhiteSpace((dealership).Reference)))
            {
                dealershipReferenceResult = dealership.Reference;
            }

            ftpUsername = ftpUsernameResult;
            dealershipReference = dealershipReferenceResult;
            return;
        }

        /// <summary>
        /// Maps the contact class, and any class other than Company is sent as Person.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType GetTelvaRexContactType(ContactClass value)
        {
            switch (value)
            {
                case ContactClass.Company:
                    return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType.Company;
                case ContactClass.Person:
                    return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType.Person;
                default:
                    return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexContactType.Person;
            }
        }

        /// <summary>
        /// Unlisted genders are sent as PreferNoToAnswer, the same as PreferNotToSay.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexGender GetTelvaRexGender(Gender value)
        {
            switch (value)
            {
                case Gender.Male: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexGender.Male;
                case Gender.Female: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexGender.Female;
                case Gender.Other: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexGender.Other;
                case Gender.PreferNotToSay: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexGender.PreferNoToAnswer;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexGender.PreferNoToAnswer;
            }
        }

        /// <summary>
        /// Each listed status maps by name, and anything else is sent as PreferNoToAnswer.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus GetTelvaRexMaritalStatus(MaritalStatus value)
        {
            switch (value)
            {
                case MaritalStatus.DeFacto: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.DeFacto;
                case MaritalStatus.Divorced: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.Divorced;
                case MaritalStatus.Married: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.Married;
                case MaritalStatus.Single: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.Single;
                case MaritalStatus.Separated: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.Separated;
                case MaritalStatus.Widowed: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.Widowed;
                case MaritalStatus.PreferNotToSay: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.PreferNoToAnswer;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexMaritalStatus.PreferNoToAnswer;
            }
        }

        /// <summary>
        /// Numbered local body styles map to named SDK styles. Unspecified passes through, and
        /// OTHER and any unlisted value become Other.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle GetTelvaRexBodyStyle(VehicleBodyStyle value)
        {
            switch (value)
            {
                case VehicleBodyStyle.Unspecified: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Unspecified;
                case VehicleBodyStyle.BodyStyle_200: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Manual;
                case VehicleBodyStyle.BodyStyle_220: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Cabriolet;
                case VehicleBodyStyle.BodyStyle_400: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.CommercialVan;
                case VehicleBodyStyle.BodyStyle_500: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Conversion;
                case VehicleBodyStyle.BodyStyle_600: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Convertible;
                case VehicleBodyStyle.BodyStyle_700: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Coupe;
                case VehicleBodyStyle.BodyStyle_800: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.CrewCab;
                case VehicleBodyStyle.BodyStyle_1000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.DropSide;
                case VehicleBodyStyle.BodyStyle_2000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Flat;
                case VehicleBodyStyle.BodyStyle_2100: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.FlatTwin;
                case VehicleBodyStyle.BodyStyle_2200: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.FourWD;
                case VehicleBodyStyle.BodyStyle_2300: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.FourWDDCab;
                case VehicleBodyStyle.BodyStyle_2600: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Hatch;
                case VehicleBodyStyle.BodyStyle_3000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Station;
                case VehicleBodyStyle.BodyStyle_3100: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.StretchedModified;
                case VehicleBodyStyle.BodyStyle_3400: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Sedan;
                case VehicleBodyStyle.BodyStyle_3420: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.SedanOrHatch;
                case VehicleBodyStyle.BodyStyle_3440: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.SedanWagon;
                case VehicleBodyStyle.BodyStyle_3460: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.SedanHatchWagon;
                case VehicleBodyStyle.BodyStyle_3600: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Semi5Door;
                case VehicleBodyStyle.BodyStyle_3620: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Semi7Door;
                case VehicleBodyStyle.BodyStyle_3640: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Semi8Door;
                case VehicleBodyStyle.BodyStyle_3660: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Semi9Door;
                case VehicleBodyStyle.BodyStyle_3900: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.SpaceCab;
                case VehicleBodyStyle.BodyStyle_4000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Forward;
                case VehicleBodyStyle.BodyStyle_5000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Other;
                case VehicleBodyStyle.BodyStyle_6000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.SpecialPurposeVehicle;
                case VehicleBodyStyle.BodyStyle_6200: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.HeavyRigidVehicle;
                case VehicleBodyStyle.BodyStyle_6300: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.HeavyRigidVehicleCab;
                case VehicleBodyStyle.BodyStyle_6400: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.ExtendedHeavyRigidVehicle;
                case VehicleBodyStyle.BodyStyle_6500: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.HeavyRigidVehicleChassisOnly;
                case VehicleBodyStyle.BodyStyle_7000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.HeavyArticulatedVehicle;
                case VehicleBodyStyle.BodyStyle_7800: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.HeavyArticulatedVehicleTruckTractor;
                case VehicleBodyStyle.BodyStyle_8000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle. HeavyArticulatedVehicleTrout;
                case VehicleBodyStyle.BodyStyle_20000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Freight;
                case VehicleBodyStyle.BodyStyle_21000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Poultry;
                case VehicleBodyStyle.BodyStyle_22000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Livestock;
                case VehicleBodyStyle.BodyStyle_30000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Sports;
                case VehicleBodyStyle.BodyStyle_40000: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Step;
                case VehicleBodyStyle.OTHER: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Other;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleBodyStyle.Other;
            }
        }

        /// <summary>
        /// The three numbered materials pass through under the same names, and OTHER and anything
        /// unlisted become Other.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleSeatMaterial GetTelvaRexSeatMaterial(VehicleSeatMaterial value)
        {
            switch (value)
            {
                case VehicleSeatMaterial.SEATMATERIAL_10: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleSeatMaterial.SEATMATERIAL_10;
                case VehicleSeatMaterial.SEATMATERIAL_20: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleSeatMaterial.SEATMATERIAL_20;
                case VehicleSeatMaterial.SEATMATERIAL_30: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleSeatMaterial.SEATMATERIAL_30;
                case VehicleSeatMaterial.OTHER: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleSeatMaterial.Other;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleSeatMaterial.Other;
            }
        }

        /// <summary>
        /// Unlisted engine types become None, not Other; only OTHER maps to Other. Ty30 and
        /// ROTARY31 both map to Ropeller.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType GetTelvaRexEngineType(VehicleEngineType value)
        {
            switch (value)
            {
                case VehicleEngineType.None: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType.None;
                case VehicleEngineType.Di10: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType.Di;
                case VehicleEngineType.Ic20: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType.Ic;
                case VehicleEngineType.Ty30: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType.Ropeller;
                case VehicleEngineType.ROTARY31: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType.Ropeller;
                case VehicleEngineType.OTHER: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType.Other;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleEngineType.None;
            }
        }

        /// <summary>
        /// Unlisted fuel types become None, while OTHER maps to Other.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType GetTelvaRexFuelType(VehicleFuelType value)
        {
            switch (value)
            {
                case VehicleFuelType.None:  return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType.None;
                case VehicleFuelType.Petrol10:  return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType.Petrol;
                case VehicleFuelType.Diesel20:  return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType.Diesel;
                case VehicleFuelType.Ethanol30:  return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType.Ethanol;
                case VehicleFuelType.Electric40:  return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType.Electric;
                case VehicleFuelType.OTHER: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType.Other;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleFuelType.None;
            }
        }

        /// <summary>
        /// Unlisted transmissions become Other, unlike unlisted fuel and engine types.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleTransmissionType GetTelvaRexTransmissionType(VehicleTransmissionType value)
        {
            switch (value)
            {
                case VehicleTransmissionType.None: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleTransmissionType.None;
                case VehicleTransmissionType.Manual10: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleTransmissionType.Manual;
                case VehicleTransmissionType.Automatic20: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleTransmissionType.Automatic;
                case VehicleTransmissionType.Tiptronic30: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleTransmissionType.Tiptronic;
                case VehicleTransmissionType.OTHER: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleTransmissionType.Other;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleTransmissionType.Other;
            }
        }

        /// <summary>
        /// Drive systems map by name, and anything unlisted becomes Other.
        /// </summary>
        private TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleDriveSystem GetTelvaRexVehicleDriveSystem(VehicleDriveSystem value)
        {
            switch (value)
            {
                case VehicleDriveSystem.FWD: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleDriveSystem.FWD;
                case VehicleDriveSystem.RWD: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleDriveSystem.RWD;
                case VehicleDriveSystem.AWD:  return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleDriveSystem.AWD;
                case VehicleDriveSystem.FourWD:  return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleDriveSystem.FourWD;
                case VehicleDriveSystem.Other: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleDriveSystem.Other;
                default: return TelvaRex.Api.Sdk.v1.DataObjects.Survey.TelvaRexVehicleDriveSystem.Other;
            }
        }

        #endregion
    }
}
