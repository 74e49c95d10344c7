/*
 * Holds the fixed texts and numbers the payload processing matches on: element names as protected
 * constants of PayloadProcessorBase, usable only by it and derived processors, and in
 * DataPayloadSchema the command numbers and error message formats. Nothing executes here; a
 * changed string or number changes which existing payloads and stored rows match. Most field
 * values begin with their container's value, e.g. SaleFinanceTermCount under SaleFinance, so the
 * prefix shows which container a field belongs to.
 */
using System;

namespace Welvorio.Package.Core.BusinessRules.DataPayload
{
    /// <summary>
    /// Element and attribute names of the data payload XML that PayloadProcessorBase reads. A data
    /// object is a DataObject element whose contents type attribute names one of the containers
    /// below; its fields are child elements.
    /// </summary>
    public abstract partial class PayloadProcessorBase
    {
        /// <summary>
        /// PriceMyTrade fields: the constant names lack the SCHEMA_XPATH_ prefix, but each value
        /// starts with PriceMyTrade, the value of SCHEMA_XPATH_PRICE_MY_TRADE_CONTAINER. XML names
        /// are case-sensitive, so an element written priceMyTradeMake would not match
        /// PRICEMYTRADE_MAKE.
        /// </summary>
        protected const string PRICEMYTRADE_ENGINESIZE = "PriceMyTradeEngineSize";
        protected const string PRICEMYTRADE_EXTCOLOR = "PriceMyTradeExtColor";
        protected const string PRICEMYTRADE_IMAGES = "PriceMyTradeImages";
        protected const string PRICEMYTRADE_MAKE = "PriceMyTradeMake";
        protected const string PRICEMYTRADE_MODEL = "PriceMyTradeModel";
        protected const string PRICEMYTRADE_ODOMETER = "PriceMyTradeOdometer";
        protected const string PRICEMYTRADE_REGNO = "PriceMyTradeRegNo";
        protected const string PRICEMYTRADE_TRANSMISSION = "PriceMyTradeTransmission";
        protected const string PRICEMYTRADE_VARIANT = "PriceMyTradeVariant";
        protected const string PRICEMYTRADE_YEAR = "PriceMyTradeYear";
        /// <summary>
        /// The constants are sorted by name, so a container constant can follow its own fields: the
        /// action and channel fields come before their container, AdvertisingSetSystemStatus.
        /// </summary>
        protected const string SCHEMA_XPATH_ADVERTISING_SET_SYSTEM_STATUS_ACTION = "AdvertisingSetSystemStatusAction";
        protected const string SCHEMA_XPATH_ADVERTISING_SET_SYSTEM_STATUS_CHANNEL = "AdvertisingSetSystemStatusChannel";
        protected const string SCHEMA_XPATH_ADVERTISING_SET_SYSTEM_STATUS_CONTAINER = "AdvertisingSetSystemStatus";
        /// <summary>
        /// Contact fields. Each value is Contact plus the field, e.g. ContactFirstName, and the
        /// container itself is plain Contact, so a search for the text Contact finds the container
        /// and all its fields together.
        /// </summary>
        protected const string SCHEMA_XPATH_CONTACT_ALSOKNOWNAS = "ContactAlsoKnownAs";
        protected const string SCHEMA_XPATH_CONTACT_CONTAINER = "Contact";
        protected const string SCHEMA_XPATH_CONTACT_DIRECT_DIAL = "ContactDirectDial";
        protected const string SCHEMA_XPATH_CONTACT_EMAILADDRESS = "ContactEmailAddress";
        /// <summary>
        /// ContactEmailAddress2 is a separate element from ContactEmailAddress; the two differ only
        /// by the trailing 2 in both constant name and value.
        /// </summary>
        protected const string SCHEMA_XPATH_CONTACT_EMAILADDRESS2 = "ContactEmailAddress2";
        protected const string SCHEMA_XPATH_CONTACT_EXISTING_ID = "ContactExistingId";
        protected const string SCHEMA_XPATH_CONTACT_FAX = "ContactFax";
        protected const string SCHEMA_XPATH_CONTACT_FIRST_NAME = "ContactFirstName";
        protected const string SCHEMA_XPATH_CONTACT_FULL_NAME = "ContactFullName";
        protected const string SCHEMA_XPATH_CONTACT_GENDER = "ContactGender";
        protected const string SCHEMA_XPATH_CONTACT_GROUPREF = "ContactGroupRef";
        protected const string SCHEMA_XPATH_CONTACT_LAST_NAME = "ContactLastName";
        protected const string SCHEMA_XPATH_CONTACT_LICENSE_DATE = "ContactLicenseDate";
        protected const string SCHEMA_XPATH_CONTACT_LICENSE_NO = "ContactLicenseNo";
        protected const string SCHEMA_XPATH_CONTACT_LICENSE_VER = "ContactLicenseVer";
        protected const string SCHEMA_XPATH_CONTACT_MARITAL_STATUS = "ContactMaritalStatus";
        protected const string SCHEMA_XPATH_CONTACT_MIDDLE_NAME = "ContactMiddleName";
        protected const string SCHEMA_XPATH_CONTACT_MOBILE = "ContactMobile";
        protected const string SCHEMA_XPATH_CONTACT_NZBN = "ContactNZBN";
        protected const string SCHEMA_XPATH_CONTACT_OCCUPATION = "ContactOccupation";
        protected const string SCHEMA_XPATH_CONTACT_PHONE = "ContactPhone";
        /// <summary>
        /// Two parallel sets of six address lines and a suburb: values with ContactPostal for one,
        /// ContactPostalPhysical for the other. The constant names shorten Physical to PHYS, so
        /// search by value, not by constant name, when matching XML.
        /// </summary>
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS1 = "ContactPostalAddress1";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS2 = "ContactPostalAddress2";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS3 = "ContactPostalAddress3";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS4 = "ContactPostalAddress4";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS5 = "ContactPostalAddress5";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_ADDRESS6 = "ContactPostalAddress6";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_IS_SAME = "ContactPostalIsSame";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS1 = "ContactPostalPhysicalAddress1";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS2 = "ContactPostalPhysicalAddress2";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS3 = "ContactPostalPhysicalAddress3";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS4 = "ContactPostalPhysicalAddress4";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS5 = "ContactPostalPhysicalAddress5";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_PHYS_ADDRESS6 = "ContactPostalPhysicalAddress6";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_PHYS_SUBURB = "ContactPostalPhysicalSuburb";
        protected const string SCHEMA_XPATH_CONTACT_POSTAL_SUBURB = "ContactPostalSuburb";
        protected const string SCHEMA_XPATH_CONTACT_SALUTATION = "ContactSalutation";
        protected const string SCHEMA_XPATH_CONTACT_TAXNO = "ContactTaxNo";
        protected const string SCHEMA_XPATH_CONTACT_TYPE = "ContactType";
        protected const string SCHEMA_XPATH_CONTACT_WEBSITE = "ContactWebsite";
        /// <summary>
        /// ContentsType selects a container; its text must equal one of the *_CONTAINER values
        /// exactly, e.g. VehicleExpense selects SCHEMA_XPATH_VEHICLE_EXP_CONTAINER. The messages
        /// SCHEMA_ERROR_NO_CONTENTS_FIELD and SCHEMA_ERROR_CONTENT_TYPE_NOT_SUPPORTED describe a
        /// missing contents type and an unknown one.
        /// </summary>
        protected const string SCHEMA_XPATH_CONTENTS_TYPE = "ContentsType";
        protected const string SCHEMA_XPATH_DATAOBJECT = "DataObject";
        /// <summary>
        /// Four marketing containers: Bounce, Click, Open and Unsubscribe. The field values carry
        /// only the shared Marketing prefix, not a container name, so one set of field names serves
        /// any of the four; MarketingUnsubscribeOptions is the only one naming a single container.
        /// </summary>
        protected const string SCHEMA_XPATH_MARKETING_BOUNCE_CONTAINER = "MarketingBounce";
        protected const string SCHEMA_XPATH_MARKETING_CLICK_CONTAINER = "MarketingClick";
        protected const string SCHEMA_XPATH_MARKETING_CONTACTID = "MarketingContactId";
        protected const string SCHEMA_XPATH_MARKETING_OPEN_CONTAINER = "MarketingOpen";
        protected const string SCHEMA_XPATH_MARKETING_REASON = "MarketingReason";
        protected const string SCHEMA_XPATH_MARKETING_RESULTCD = "MarketingResultCd";
        protected const string SCHEMA_XPATH_MARKETING_SOURCE = "MarketingSource";
        protected const string SCHEMA_XPATH_MARKETING_TASKID = "MarketingTaskId";
        protected const string SCHEMA_XPATH_MARKETING_UNSUBSCRIBE_CONTAINER = "MarketingUnsubscribe";
        protected const string SCHEMA_XPATH_MARKETING_UNSUBSCRIBE_OPTIONS = "MarketingUnsubscribeOptions";
        /// <summary>
        /// Notification is a container with no field constant in this class carrying its prefix.
        /// </summary>
        protected const string SCHEMA_XPATH_NOTIFICATION_CONTAINER = "Notification";
        /// <summary>
        /// OpportunityActivity fields: the date, end date, description, task and type values each
        /// start with the container value OpportunityActivity.
        /// </summary>
        protected const string SCHEMA_XPATH_OPPOR_ACTIVITY_CONTAINER = "OpportunityActivity";
        protected const string SCHEMA_XPATH_OPPOR_ACTIVITY_DATE = "OpportunityActivityDate";
        protected const string SCHEMA_XPATH_OPPOR_ACTIVITY_DESC = "OpportunityActivityDesc";
        protected const string SCHEMA_XPATH_OPPOR_ACTIVITY_END_DATE = "OpportunityActivityEndDate";
        protected const string SCHEMA_XPATH_OPPOR_ACTIVITY_TASK = "OpportunityActivityTask";
        protected const string SCHEMA_XPATH_OPPOR_ACTIVITY_TYPE = "OpportunityActivityType";
        /// <summary>
        /// The customer, sales staff and three origin fields share only the shorter Opportunity
        /// prefix, so a search for OpportunityActivity does not find them.
        /// </summary>
        protected const string SCHEMA_XPATH_OPPOR_CUSTOMER = "OpportunityCustomer";
        protected const string SCHEMA_XPATH_OPPOR_ORIGIN_LANDING_ID = "OpportunityOriginLandingId";
        protected const string SCHEMA_XPATH_OPPOR_ORIGIN_REFERRAL_METHOD = "OpportunityOriginReferralMethod";
        protected const string SCHEMA_XPATH_OPPOR_ORIGIN_REFERRAL_SRC = "OpportunityOriginReferralSrc";
        protected const string SCHEMA_XPATH_OPPOR_SALES_STAFF = "OpportunitySalesStaff";
        protected const string SCHEMA_XPATH_PRICE_MY_TRADE_CONTAINER = "PriceMyTrade";
        /// <summary>
        /// Sale fields. SaleCustomers and SaleVehicles differ from the container values
        /// SaleCustomer and SaleVehicle only by a final s, so plural and singular constants must
        /// not be swapped.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_COMMENT = "SaleComment";
        protected const string SCHEMA_XPATH_SALE_CONTAINER = "Sale";
        protected const string SCHEMA_XPATH_SALE_CUSTOMERS = "SaleCustomers";
        protected const string SCHEMA_XPATH_SALE_CUSTOMER_CONTAINER = "SaleCustomer";
        /// <summary>
        /// Deposit amount, date and reference begin with SaleDeposit, not SaleFinance, so they fall
        /// outside the finance group that follows.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_DEPOSIT_AMOUNT = "SaleDepositAmount";
        protected const string SCHEMA_XPATH_SALE_DEPOSIT_DATE = "SaleDepositDate";
        protected const string SCHEMA_XPATH_SALE_DEPOSIT_REFERENCE = "SaleDepositReference";
        /// <summary>
        /// SaleFinance fields: each value begins with SaleFinance, the value of
        /// SCHEMA_XPATH_SALE_FINANCE_CONTAINER, which is sorted into the middle of the group.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_FINANCE_ACC_REF1 = "SaleFinanceAccountRef1";
        protected const string SCHEMA_XPATH_SALE_FINANCE_ACC_REF2 = "SaleFinanceAccountRef2";
        protected const string SCHEMA_XPATH_SALE_FINANCE_AMOUNT = "SaleFinanceAmount";
        /// <summary>
        /// Applicant 1 and applicant 2 (from SaleFinanceApplicant2Dependants on) each have the same
        /// 25 field suffixes, differing only in the digit after Applicant; a field added for one
        /// applicant needs a matching constant for the other to keep the two sets equal.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_DEPENDANTS = "SaleFinanceApplicant1Dependants";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_DIRECTDIAL = "SaleFinanceApplicant1DirectDial";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_DOB = "SaleFinanceApplicant1DOB";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMAIL = "SaleFinanceApplicant1Email";
        /// <summary>
        /// Employment 1 and 2 each have Address, Name, Occupation and Years; physical address 1
        /// also has TenancyType and TenancyOther, while physical address 2 has only Address and
        /// Years.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_ADDRESS = "SaleFinanceApplicant1Employment1Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_NAME = "SaleFinanceApplicant1Employment1Name";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_OCCUPATION = "SaleFinanceApplicant1Employment1Occupation";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY1_YEARS = "SaleFinanceApplicant1Employment1Years";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_ADDRESS = "SaleFinanceApplicant1Employment2Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_NAME = "SaleFinanceApplicant1Employment2Name";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_OCCUPATION = "SaleFinanceApplicant1Employment2Occupation";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_EMPLOY2_YEARS = "SaleFinanceApplicant1Employment2Years";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_FIRSTNAME = "SaleFinanceApplicant1FirstName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_LASTNAME = "SaleFinanceApplicant1LastName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_LICENSENO = "SaleFinanceApplicant1LicenseNo";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_LICENSEVER = "SaleFinanceApplicant1LicenseVer";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_MARITALSTATUS = "SaleFinanceApplicant1MaritalStatus";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_MOBILE = "SaleFinanceApplicant1Mobile";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_PHONE = "SaleFinanceApplicant1Phone";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_ADDRESS = "SaleFinanceApplicant1Physical1Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_TENANCYOTHER = "SaleFinanceApplicant1Physical1TenancyOther";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_TENANCYTYPE = "SaleFinanceApplicant1Physical1TenancyType";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS1_YEARS = "SaleFinanceApplicant1Physical1Years";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS2_ADDRESS = "SaleFinanceApplicant1Physical2Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP1_PHYS2_YEARS = "SaleFinanceApplicant1Physical2Years";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_DEPENDANTS = "SaleFinanceApplicant2Dependants";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_DIRECTDIAL = "SaleFinanceApplicant2DirectDial";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_DOB = "SaleFinanceApplicant2DOB";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMAIL = "SaleFinanceApplicant2Email";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_ADDRESS = "SaleFinanceApplicant2Employment1Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_NAME = "SaleFinanceApplicant2Employment1Name";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_OCCUPATION = "SaleFinanceApplicant2Employment1Occupation";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY1_YEARS = "SaleFinanceApplicant2Employment1Years";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_ADDRESS = "SaleFinanceApplicant2Employment2Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_NAME = "SaleFinanceApplicant2Employment2Name";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_OCCUPATION = "SaleFinanceApplicant2Employment2Occupation";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_EMPLOY2_YEARS = "SaleFinanceApplicant2Employment2Years";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_FIRSTNAME = "SaleFinanceApplicant2FirstName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_LASTNAME = "SaleFinanceApplicant2LastName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_LICENSENO = "SaleFinanceApplicant2LicenseNo";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_LICENSEVER = "SaleFinanceApplicant2LicenseVer";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_MARITALSTATUS = "SaleFinanceApplicant2MaritalStatus";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_MOBILE = "SaleFinanceApplicant2Mobile";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_PHONE = "SaleFinanceApplicant2Phone";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_ADDRESS = "SaleFinanceApplicant2Physical1Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_TENANCYOTHER = "SaleFinanceApplicant2Physical1TenancyOther";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_TENANCYTYPE = "SaleFinanceApplicant2Physical1TenancyType";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS1_YEARS = "SaleFinanceApplicant2Physical1Years";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS2_ADDRESS = "SaleFinanceApplicant2Physical2Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_APP2_PHYS2_YEARS = "SaleFinanceApplicant2Physical2Years";
        /// <summary>
        /// Financial position: six assets, four liabilities, four expenses and four incomes. The
        /// liability constants shorten the word to LIAB while their values spell
        /// SaleFinanceLiability.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_FINANCE_ASSET_BANK = "SaleFinanceAssetBank";
        protected const string SCHEMA_XPATH_SALE_FINANCE_ASSET_CAR = "SaleFinanceAssetCar";
        protected const string SCHEMA_XPATH_SALE_FINANCE_ASSET_FURNISH = "SaleFinanceAssetFurnish";
        protected const string SCHEMA_XPATH_SALE_FINANCE_ASSET_HOME = "SaleFinanceAssetHome";
        protected const string SCHEMA_XPATH_SALE_FINANCE_ASSET_INVEST = "SaleFinanceAssetInvest";
        protected const string SCHEMA_XPATH_SALE_FINANCE_ASSET_OTHER = "SaleFinanceAssetOther";
        /// <summary>
        /// Contact1 and Kin1 have the same eight suffixes: Address, DirectDial, Email, FirstName,
        /// LastName, Mobile, Phone and Relation. The constant names shorten Contact to CON while
        /// the values spell SaleFinanceContact1.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_ADDRESS = "SaleFinanceContact1Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_DIRECTDIAL = "SaleFinanceContact1DirectDial";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_EMAIL = "SaleFinanceContact1Email";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_FIRSTNAME = "SaleFinanceContact1FirstName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_LASTNAME = "SaleFinanceContact1LastName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_MOBILE = "SaleFinanceContact1Mobile";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_PHONE = "SaleFinanceContact1Phone";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CON1_RELATION = "SaleFinanceContact1Relation";
        protected const string SCHEMA_XPATH_SALE_FINANCE_CONTAINER = "SaleFinance";
        protected const string SCHEMA_XPATH_SALE_FINANCE_EXPENSE_HIRE = "SaleFinanceExpenseHire";
        protected const string SCHEMA_XPATH_SALE_FINANCE_EXPENSE_MORTGAGE = "SaleFinanceExpenseMortgage";
        protected const string SCHEMA_XPATH_SALE_FINANCE_EXPENSE_OTHER = "SaleFinanceExpenseOther";
        protected const string SCHEMA_XPATH_SALE_FINANCE_EXPENSE_UTILITY = "SaleFinanceExpenseUtility";
        protected const string SCHEMA_XPATH_SALE_FINANCE_INCOME_APP = "SaleFinanceIncomeApp";
        protected const string SCHEMA_XPATH_SALE_FINANCE_INCOME_OTHER1 = "SaleFinanceIncomeOther1";
        protected const string SCHEMA_XPATH_SALE_FINANCE_INCOME_OTHER2 = "SaleFinanceIncomeOther2";
        protected const string SCHEMA_XPATH_SALE_FINANCE_INCOME_SPOUSE = "SaleFinanceIncomeSpouse";
        /// <summary>
        /// The rate and the two term fields are plain names; these constants fix no unit or format
        /// for their contents.
        /// </summary>
        protected const string SCHEMA_XPATH_SALE_FINANCE_INTEREST_RATE = "SaleFinanceInterestRate";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_ADDRESS = "SaleFinanceKin1Address";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_DIRECTDIAL = "SaleFinanceKin1DirectDial";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_EMAIL = "SaleFinanceKin1Email";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_FIRSTNAME = "SaleFinanceKin1FirstName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_LASTNAME = "SaleFinanceKin1LastName";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_MOBILE = "SaleFinanceKin1Mobile";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_PHONE = "SaleFinanceKin1Phone";
        protected const string SCHEMA_XPATH_SALE_FINANCE_KIN1_RELATION = "SaleFinanceKin1Relation";
        protected const string SCHEMA_XPATH_SALE_FINANCE_LIAB_BANK = "SaleFinanceLiabilityBank";
        protected const string SCHEMA_XPATH_SALE_FINANCE_LIAB_HIRE = "SaleFinanceLiabilityHire";
        protected const string SCHEMA_XPATH_SALE_FINANCE_LIAB_MORTGAGE = "SaleFinanceLiabilityMortgage";
        protected const string SCHEMA_XPATH_SALE_FINANCE_LIAB_OTHER = "SaleFinanceLiabilityOther";
        protected const string SCHEMA_XPATH_SALE_FINANCE_TERM_COUNT = "SaleFinanceTermCount";
        protected const string SCHEMA_XPATH_SALE_FINANCE_TERM_PERIOD = "SaleFinanceTermPeriod";
        protected const string SCHEMA_XPATH_SALE_SPEC_TYPE = "SaleSpecType";
        protected const string SCHEMA_XPATH_SALE_TYPE = "SaleType";
        protected const string SCHEMA_XPATH_SALE_VEHICLES = "SaleVehicles";
        protected const string SCHEMA_XPATH_SALE_VEHICLE_CONTAINER = "SaleVehicle";
        /// <summary>
        /// SCHEMA_XPATH_VEHICLE and SCHEMA_XPATH_VEHICLE_CONTAINER both have the value Vehicle, so
        /// either matches the same element name, and changing one leaves the other as it was.
        /// </summary>
        protected const string SCHEMA_XPATH_VEHICLE = "Vehicle";
        protected const string SCHEMA_XPATH_VEHICLE_CONTAINER = "Vehicle";
        /// <summary>
        /// The vehicle fields start with the container value Vehicle, but so do the VehicleExpense
        /// fields and container, so a prefix test on Vehicle alone also matches the expense names.
        /// </summary>
        protected const string SCHEMA_XPATH_VEHICLE_EXISTING_ID = "VehicleExistingId";
        /// <summary>
        /// Vehicle expense fields begin with VehicleExpense, the value of
        /// SCHEMA_XPATH_VEHICLE_EXP_CONTAINER; the constant names shorten Expense to EXP. Two
        /// messages in DataPayloadSchema describe an expense without a vehicle and without a
        /// supplier contact.
        /// </summary>
        protected const string SCHEMA_XPATH_VEHICLE_EXP_AMOUNT = "VehicleExpenseAmount";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_CATEGORY = "VehicleExpenseCategory";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_CONTAINER = "VehicleExpense";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_DATE = "VehicleExpenseDate";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_DESCRIPTION = "VehicleExpenseDescription";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_ISESTIMATE = "VehicleExpenseIsEstimate";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_REFERENCE = "VehicleExpenseReference";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_SUPPLIER = "VehicleExpenseSupplier";
        protected const string SCHEMA_XPATH_VEHICLE_EXP_TYPE = "VehicleExpenseType";
        protected const string SCHEMA_XPATH_VEHICLE_MAKE = "VehicleMake";
        protected const string SCHEMA_XPATH_VEHICLE_MODEL = "VehicleModel";
        protected const string SCHEMA_XPATH_VEHICLE_NO = "VehicleNo";
        protected const string SCHEMA_XPATH_VEHICLE_ODOMETER = "VehicleOdometer";
        protected const string SCHEMA_XPATH_VEHICLE_REG_NO = "VehicleRegNo";
        protected const string SCHEMA_XPATH_VEHICLE_TYPE = "VehicleType";
        /// <summary>
        /// These three lack the SCHEMA_XPATH_ prefix. VehicleAmount starts with the Vehicle
        /// container value; no container constant here has the value Website.
        /// </summary>
        protected const string VEHICLE_AMOUNT = "VehicleAmount";
        protected const string WEBSITE_CLIENTCODE = "WebsiteClientCode";
        /// <summary>
        /// Marketplace carries neither Website nor Sale from its constant name, so a search of the
        /// XML for the constant's words will not find it.
        /// </summary>
        protected const string WEBSITE_SALE_MARKETPLACE = "Marketplace";
    }

    /// <summary>
    /// Command numbers and error messages of the data payload.
    /// </summary>
    public static class DataPayloadSchema
    {
        /// <summary>The command of a payload row (DODataPayload.PayloadCommand).</summary>
        public static class DataPayloadCommandType
        {
            /// <summary>
            /// Numbers 1 to 6 stored as the payload command of each row; a stored row keeps its
            /// number, so renumbering or reusing a value changes which command old rows map to.
            /// Zero and numbers above 6 match none of these constants.
            /// </summary>
            public const int Sale = 1;
            public const int OpportunityActivity = 2;
            public const int Contact = 3;
            public const int MarketingTaskUpdate = 4;
            public const int VehicleExpense = 5;
            public const int Notification = 6;
        }

        /// <summary>
        /// Plain message with no placeholder: formatting it with arguments leaves the text
        /// unchanged.
        /// </summary>
        public const string SCHEMA_ERROR_NO_CONTENTS_FIELD = "The data object has no contents type.";
        /// <summary>
        /// {0} takes one argument, e.g. the value Lease gives The contents type Lease is not
        /// supported. String.Format on this text with no argument throws FormatException.
        /// </summary>
        public const string SCHEMA_ERROR_CONTENT_TYPE_NOT_SUPPORTED = "The contents type {0} is not supported.";
        /// <summary>
        /// {0} takes one argument, placed after the colon, e.g. Timeout gives The data payload
        /// could not be processed: Timeout.
        /// </summary>
        public const string SCHEMA_ERROR_UNHANDLED_PROCESS_EXCEPTION = "The data payload could not be processed: {0}";
        /// <summary>
        /// Like the supplier contact message below, plain text with no placeholder.
        /// </summary>
        public const string SCHEMA_ERROR_VEHICLE_EXP_NO_VEHICLE = "The vehicle expense has no vehicle.";
        public const string SCHEMA_ERROR_VEHICLE_EXP_NO_CONTACT = "The vehicle expense has no supplier contact.";
        /// <summary>
        /// {0} takes one argument, the item type per the message text, e.g. 9 gives The item type 9
        /// is not expected for this payload command.
        /// </summary>
        public const string SCHEMA_ERROR_PROCESS_FINALIZE_ITEM_UNKNOWN = "The item type {0} is not expected for this payload command.";
        /// <summary>
        /// {0} takes the command number, e.g. 7, which no DataPayloadCommandType constant has,
        /// gives The payload command 7 is not supported.
        /// </summary>
        public const string SCHEMA_ERROR_NO_COMMAND_TYPE = "The payload command {0} is not supported.";
    }
}
