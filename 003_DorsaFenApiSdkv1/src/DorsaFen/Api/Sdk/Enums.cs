/*
 * Declares the SDK's enumerations: a result-status enum in the top-level SDK namespace, an
 * identical copy in the General namespace, and a static Enums class that nests the enums used by
 * the data objects. For example, Region and DealbuilderMode type dealership fields,
 * ApiApplicationType types API client fields, and VehicleFinanceProviderTypes types the
 * pre-population request. Every member has an explicit number, and the numbers mostly step by 10
 * or 1000, so a value keeps its meaning as long as existing members are never renumbered.
 */
using System;
using Newtonsoft.Json;

namespace DorsaFen.Api.Sdk
{
    /// <summary>
    /// The values rise from Success to Error, so a numeric comparison orders results by severity.
    /// There is no zero member, so an unset field holds 0, which matches no named status.
    /// </summary>
    public enum CommandResultStatus
    {
        Success = 10,
        PartialError = 20,
        Error = 30,
    }
}

namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    /// <summary>
    /// Same names and numbers as the status enum in the DorsaFen.Api.Sdk namespace; the two are
    /// separate types, so converting between them needs a cast on the shared numeric value.
    /// </summary>
    public enum CommandResultStatus
    {
        /// <summary>
        /// A cast keeps the number and so keeps the name. For example, PartialError is 20 here, and
        /// casting it to the other status enum gives its PartialError, which is also 20.
        /// </summary>
        Success = 10,
        PartialError = 20,
        Error = 30,
    }

    // NOTE: we can't JSON stringify enums without losing the strong typing that we need

    [JavascriptEnumVersion("v1")]
    public static class Enums
    {
        public enum AccountStatus
        {
            None = 0,
            Pending = 10,
            Approved = 20,
        }

        /// <summary>
        /// These numbers do not line up with AccountStatus. Pending is 10 there but 1000 here, so a
        /// direct cast between the two enums produces an unnamed value, and converting between them
        /// has to go by member name.
        /// </summary>
        public enum AccountStatusFilter
        {
            None = 0,
            Pending = 1000,
            Approved = 2000,
            Deleted = 3000,
            Inactive = 4000,
        }

        public enum AddressFinderType
        {
            None = 0,

            GoogleAddressFinder = 10,
            NzPost = 20,
        }

        /// <summary>
        /// An API client object whose type is never set holds Default, because Default is 0.
        /// </summary>
        public enum ApiApplicationType
        {
            Default = 0,
            Native = 1,
        }

        /// <summary>
        /// A document whose type is never assigned reads as Unspecified, because that member is 0.
        /// </summary>
        public enum ApplicationDocumentType
        {
            Unspecified = 0,

            Vosa = 10,
            Cin = 20,
            Insurance = 30,
            // Members that the business rules (010) name.
            CreditApplication = 40,
            VehicleFinanceAssessmentReport = 50,
            ProtectionProductWarrantyInformation = 60,
        }

        public enum ApplicationMessageType
        {
            None = 0,

            DealerChat = 100000,
        }

        public enum AuditEntityType
        {
            None = 0,

            FinApp = 1000,
            FinApp_Customer = 100010,
            FinApp_IncomeExpense = 100020,
            FinApp_Vehicle = 100030,
            FinApp_Asset = 100040,
        }

        public enum AuditLogActionType
        {
            None = 0,

            Update = 1000,
            Delete = 2000,
        }

        public enum BooleanTriStateType
        {
            Unspecified = 0,

            No = 10,
            Yes = 20,
        }

        public enum Country
        {
            None = 0,

            NZ = 10,
            Australia = 20,

            Other = 1000000,
        }

        /// <summary>
        /// A dealership whose mode is never set holds None, which is neither of the two working
        /// modes.
        /// </summary>
        public enum DealbuilderMode
        {
            None = 0,
            // only basic finapp logic (vehicle etc.)
            FinanaceApplicationOnly = 10,
            // full dealbuilder (trade in, deposit etc.)
            DealbuilderFull = 20,
        }

        public enum DriversLicenceType
        {
            None = 0,

            Learners = 10,
            Restricted = 20,
            Full = 30,
            Overseas = 40,

            Other = 1000000,
        }

        public enum EmailTemplateToType
        {
            None = 0,

            Dealer = 1000,
            Customer = 2000,
            Provider = 3000,

            Custom = 100000,
        }

        public enum EmploymentType
        {
            None = 0,

            SelfEmployed = 10,
            FullTime = 20,
            PartTime = 30,
            Retired = 40,
            Beneficiary = 50,
            Homemaker = 60,
            Contract = 70,
            Casual = 80,
            Seasonal = 90,
            Unspecified = 100,

            Other = 100000,
        }

        public enum ExtenSpecKey
        {
            None = 0,

            // Finance supplier
            FinSup_Thorn = 100100,

            Other = 1000000,
        }

        public enum ExtenSpecType
        {
            None = 0,

            FinanceSupplier = 1000,
        }

        public enum FinAppActionType
        {
            None = 0,

            Submitted = 10,
            Cancelled = 20,
        }

        public enum FinAppExpenseType
        {
            None = 0,

            MortgageOrRentOrBoard = 10,
            PersonalLoan = 20,
            Entertainment = 30,
            CreditCardOrHirePurchase = 40,
            FoodOrGroceries = 50,
            PowerOrPhoneOrRatesOrWater = 60,
            TransportationOrMotorVehicleExpenses = 70,
            Insurance = 80,
            Tithing = 90,
            DTRLoan = 100,
            Benefit = 110,

            Other = 100000,
        }

        public enum FinAppIncomeType
        {
            None = 0,

            SalaryOrWages = 10,
            CasualOrTemporary = 20,
            Benefit = 30,
            Superannuation = 40,

            Other = 100000,
        }

        public enum FinAppOrderBy
        {
            None = 0,

            CreatedDate = 10,
            ModifiedDate = 20,
            LastActionDate = 30,
        }

        public enum FinAppStatus
        {
            None = 0,

            // new applications are created with 'Pending' status
            Pending = 1000,
            Approved = 2000,

            // used for split or hard decline
            Declined = 3000,

            Cancelled = 4000,
        }

        public enum FinAppType
        {
            None = 0,

            // Initial release :)
            Vehicle = 10,
        }

        public enum FinAssetType
        {
            None = 0,

            Vehicle = 10,
            Property = 20,

            Other = 10000000,
        }

        public enum FinanceIncomeExpenseType
        {
            None = 0,

            Income = 10,
            Expense = 20,
        }

        /// <summary>
        /// These are plain sequential codes, not bit flags, and they do not match
        /// VehicleFinanceProviderTypes by number. For example, casting FinanceNow (20, binary
        /// 10100) to the flags enum gives Avanti plus Unity (4 + 16), not FinanceNow.
        /// </summary>
        public enum FinanceProviderType
        {
            None = 0,

            Thorn = 10,
            ThornV2 = 11,
            FinanceNow = 20,
            Avanti = 30,
        }

        public enum Gender
        {
            Unspecified = 0,

            Male = 1,
            Female = 2,

            Other = 100000,
        }

        public enum General_DateRangeType
        {
            None = 0,

            Last7Days = 1000,
            Last30Days = 2000,
            CustomDateRange = 3000,
        }

        public enum IdentType
        {
            None = 0,

            // NOTE: mapping from external system (to display) and ids internal
            DriversLicence = 10,
            PassportNz = 20,
            PassportOverseas = 30,
            FirearmsLicense = 40,
            EighteenPlusCard = 50,
            StatDeclarations = 60,

            Other = 100000,
        }

        public enum InsuranceProductType
        {
            None = 0,

            Mvi = 10,
            Mbi = 20,
            Gap = 30,
            Ppi = 40,
            Cci = 50,
            Lpi = 60,

        }

        public enum LookupExternalType
        {
            None = 0,

            EmailTemplates_Finance = 1000,
            EmailTemplates_General = 1010,
        }

        public enum MaritalStatus
        {
            None = 0,

            Single = 1,
            Married = 2,
            De_Facto = 3,
            Separated = 4,
            Divorced = 5,
            Widowed = 6,
        }

        public enum OccupationCategory
        {
            None = 0,

            Skilled = 10,
            Unskilled = 20,
            Beneficiary = 30,
            Casual = 40,
            Seasonal = 50,
        }

        /// <summary>
        /// Unspecified (0) and None (5) are different values. An unset field reads as Unspecified,
        /// not None.
        /// </summary>
        public enum OccupationType
        {
            Unspecified = 0,
            None = 5,
            Management = 10,
            Executive = 20,
            Labourer = 30,
            Professional = 40,
            OfficeStaff = 50,
            Sales = 60,
            Hospitality = 70,
            Trade = 80,
            HomeDuties = 90,
            Student = 100,
            Benefit = 110,
            Retired = 120,
            SuperAnnuant = 130,
            Unemployed = 140,

            Other = 100000,
        }

        public enum PaymentFrequency
        {
            None = 0,

            Weekly = 10,
            Fortnightly = 20,
            Monthly = 30,
            Annually = 40,

            Other = 100000,
        }

        /// <summary>
        /// Each member's number equals its month count, so (int)Months_36 is 36. A cast therefore
        /// yields a term in months directly.
        /// </summary>
        public enum PaymentTerm
        {
            None = 0,

            Months_6 = 6,
            Months_12 = 12,
            Months_24 = 24,
            Months_36 = 36,
            Months_48 = 48,
            Months_60 = 60,
        }

        /// <summary>
        /// Each island header is a multiple of 1000, and its regions follow it starting at +1.
        /// Integer division by 1000 gives the island: Canterbury is 2004, and 2004 / 1000 is 2,
        /// which matches SouthIsland's 2000. Other is 1000000, which gives 1000 and so falls under
        /// neither island.
        /// </summary>
        public enum Region
        {
            None = 0,

            NorthIsland = 1000,

            Northland = 1001,
            Auckland = 1002,
            Waikato = 1003,
            BayOfPlenty = 1004,
            Gisborne = 1005,
            HawkesBay = 1006,
            Taranaki = 1007,
            Wanganui = 1008,
            Manawatu = 1009,
            Wairarapa = 1010,
            Wellington = 1011,

            SouthIsland = 2000,

            NelsonBays = 2001,
            Marlborough = 2002,
            WestCoast = 2003,
            Canterbury = 2004,
            TimaruOamaru = 2005,
            Otago = 2006,
            Southland = 2007,

            Other = 1000000
        }

        public enum ResidentialStatusType
        {
            None = 0,

            Owner = 10,
            Renting = 20,
            Boarding = 30,
            Parents = 40,
            HousingNz = 50,
            EmployerProvided = 60,
            Campground = 70,

            Other = 1000000,
        }

        public enum Salutation
        {
            None = 0,

            Mr = 1,
            Mrs = 2,
            Ms = 3,
            Miss = 4,
            Dr = 5,

            Other = 1000000,
        }

        public enum VehicleClass
        {
            /// <summary>
            /// All is -1, below every other member, so it cannot be mistaken for a real class. The
            /// default value 0 is None, not All.
            /// </summary>
            All = -1,
            None = 0,

            PassengerVehicle = 10,
            GoodsVehicle = 20,
            Motorcycle = 30,
            Boat = 40,
            Bus = 50,

            Caravan = 1010,
            Machine = 1020,
            Motorhome = 1030,
        }

        public enum VehicleCollectionType
        {
            None = 0,

            Make = 10,
            Model = 20,
        }

        public enum VehicleEngineFuelType
        {
            None = 0,

            Petrol = 10,
            Diesel = 20,
            Electric = 30,
            Hybrid = 40,
        }

        /// <summary>
        /// The Finance Provider - used to specify which Finance Provider to get vehicle rates from on the One and Only Finance Calculator
        /// NOTE: Must be configured on Account
        /// </summary>
        [Flags]
        public enum VehicleFinanceProviderTypes
        {
            /// <summary>
            /// None has no bits set, so HasFlag(None) is true for every value. Test for "no
            /// provider" with an equality check against None instead.
            /// </summary>
            None = 0,

            /// <summary>
            /// Each member occupies its own bit, so providers combine with a bitwise OR. For
            /// example, ThornV2 | Avanti is 1 + 4 = 5, and (5 &amp; FinanceNow) is 0, which shows
            /// FinanceNow is absent.
            /// </summary>
            ThornV2 = 1 << 0,        // 1
            FinanceNow = 1 << 1,     // 2
            Avanti = 1 << 2,         // 4
            // Members that the business rules (010) name.
            MaracLife = 1 << 3,      // 8
            Unity = 1 << 4           // 16
        }

        public enum VehicleOriginType
        {
            None = 0,

            NzNew = 10,
            Europe = 20,
            Japan = 30,
            Singapore = 40,
            USA = 50,

            Other = 100000,
        }

        /// <summary>
        /// The only member occupies bit 0. There is no zero member, so a value with no events
        /// selected is the unnamed 0.
        /// </summary>
        [Flags]
        public enum WebhookEventType
        {
            ApplicationStatusUpdates = 1 << 0,
        }
    }
}
