/*
 * Models a finance application as nested objects: the application record, its applicants, their
 * addresses, occupations, assets, income and expense rows, the vehicle, and wrapper types for
 * result lists, actions and prequalification. Many constructors pre-create nested objects and
 * lists so a new application can be filled in without null checks, but ApplicantPartner, Vehicle,
 * Assets and the asset sub-details start null. Several constructors assign a fresh random Guid as
 * the object's own id. FinAppId on applicants and vehicles, and FinAppCustomerId on assets and
 * income or expense rows, start as Guid.Empty. Income and expense rows share one integer Category
 * field, which each subclass reads as a different enum.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.Contact;
using DorsaFen.Api.Sdk.v1.DataObjects.General;
using System;
using System.Collections.Generic;

namespace DorsaFen.Api.Sdk.v1.DataObjects.FinApp
{
    /// <summary>
    /// The top-level application. Its FinAppId is not set by the constructor, so it stays
    /// Guid.Empty until assigned.
    /// </summary>
    public class DTOFinanceApplication : DTOBase
    {
        /// <summary>
        /// Creates both alternate contacts and the primary applicant along with their nested
        /// objects. ApplicantPartner and Vehicle are left null, even when IsJointApplication is
        /// true.
        /// </summary>
        public DTOFinanceApplication()
        {
            AlternateContact = new DTOFinAppAlternateContact();
            AlternateContact2 = new DTOFinAppAlternateContact();
            ApplicantPrimary = new DTOFinAppApplicantDetail();
        }

        public Guid FinAppId { get; set; }

        public int AccountId { get; set; }
        /// <summary>
        /// Kept alongside the numeric AccountId; nothing here keeps the two in step, and the same
        /// holds for DealershipCode and DealershipId.
        /// </summary>
        public string AccountIdCode { get; set; }
        public string DealershipCode { get; set; }
        public int DealershipId { get; set; }

        public Boolean IsJointApplication {get;set;  }
        public General.Enums.FinAppType LoanType { get; set; }
        public string LoanPurposeDetail { get; set; }
        public decimal LoanAmount { get; set; }
        public General.Enums.PaymentTerm LoanPreferredPaymentTerm { get; set; }
        public decimal LoanPreferredPaymentAmount { get; set; }
        public General.Enums.PaymentFrequency LoanPreferredFrequency { get; set; }
        public string LoanComments { get; set; }
        public DTOFinAppAlternateContact AlternateContact { get; set; }
        public DTOFinAppAlternateContact AlternateContact2 { get; set; }
        public DTOFinAppApplicantDetail ApplicantPrimary { get; set; }
        public DTOFinAppApplicantDetail ApplicantPartner { get; set; }
        public DTOFinAppVehicle Vehicle { get; set; }

        public string ExternalClientReference { get; set; }
        public string CodeReference { get; set; }
        public string Passkey { get; set; }
        /// <summary>
        /// Defaults to DateTime.MinValue when never set, as do BirthDate and IdentExpiryDate on
        /// applicants.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public decimal CashDeposit { get; set; }
        public string ExternalSystemVehicleId { get; set; }

    }

    // 'results', used to get a list of applications
    public class DTOFinAppResults : DTOResultBase
    {
        /// <summary>
        /// Null until assigned. TotalResults, inherited from DTOResultBase, is a separate value and
        /// is not computed from this list's Count.
        /// </summary>
        public List<DTOFinanceApplicationResult> Applications { get; set; }
    }

    // 'results', used to get a list of applications
    public class DTOFinanceApplicationResult : DTOFinanceApplication
    {
        /// <summary>
        /// These names and the status are plain stored values, unlike the Display properties below,
        /// which are computed on each read.
        /// </summary>
        public string AccountTradingName { get; set; }
        public string DealershipName { get; set; }
        public string SubAgentTradingName { get; set; }
        public General.Enums.FinAppStatus FinAppStatus { get; set; }
        /// <summary>
        /// Returns the enum member's name; a numeric value with no matching member prints as its
        /// number.
        /// </summary>
        public string LoanTypeDisplay { get { return LoanType.ToString(); } }
        /// <summary>
        /// Casts the term enum to its underlying integer and appends " months", so a value of 60
        /// gives "60 months".
        /// </summary>
        public string LoanPreferredPaymentTermDisplay { get { return ((int)LoanPreferredPaymentTerm).ToString() + " months"; } }
        /// <summary>
        /// Uses the same enum-name rule as LoanTypeDisplay.
        /// </summary>
        public string LoanPreferredFrequencyDisplay { get { return (LoanPreferredFrequency.ToString()); } }
        public string LastActionCaption { get; set; }
        
    }

    /// <summary>
    /// Describes an action on an application: its type, the finance provider, a free-text
    /// ApplicationData string and the creating user's name.
    /// </summary>
    public class DTOFinAppAction : DTOBase
    {
        public General.Enums.FinAppActionType FinAppActionType { get; set; }
        public General.Enums.FinanceProviderType ProviderType { get; set; }
        public string ApplicationData { get; set; }
        public DTOContact CreatedByUser { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Wraps a list of actions with the inherited TotalResults. Actions starts null.
    /// </summary>
    public class DTOFinAppActionResults : DTOResultBase
    {
        public List<DTOFinAppAction> Actions { get; set; }
    }

    /// <summary>
    /// The address shape used by applicants, alternate contacts, occupations and property assets.
    /// MonthsLivedAt is a count of months and is 0 when unset.
    /// </summary>
    public class DTOFinAppAddressDetail
    {
        public string FlatUnitNo { get; set; }
        public string StreetNo { get; set; }
        public string StreetName { get; set; }
        public string RdNo { get; set; }
        public string Suburb { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public int MonthsLivedAt { get; set; }

        // for Control Compete Address selresults
        public string ExternalAddressId { get; set; } 
        /// <summary>
        /// Paired with ExternalAddressId; it holds the enum's zero value when not set.
        /// </summary>
        public General.Enums.AddressFinderType ExternalAddressIdType { get; set; }

        public General.Enums.ResidentialStatusType ResidentialStatus { get; set; }
        public string ResidentialStatusDescription { get; set; } // optional description when Other
    }

    public class DTOFinAppAlternateContact
    {
        /// <summary>
        /// Creates Address so that a contact's address fields can be set straight away without a
        /// null check.
        /// </summary>
        public DTOFinAppAlternateContact()
        {
            Address = new DTOFinAppAddressDetail();
        }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PhoneHome { get; set; }
        public string PhoneMobile { get; set; }
        public string EmailPrimary { get; set; }
        public string Relationship { get; set; }
        public DTOFinAppAddressDetail Address { get; set; }
    }

    /// <summary>
    /// One applicant, primary or partner, holding identity, contact, residence, employment, asset
    /// and income or expense data.
    /// </summary>
    public class DTOFinAppApplicantDetail : DTOBase
    {
        /// <summary>
        /// Gives each new applicant a fresh FinAppCustomerId, empty current and previous address
        /// and occupation objects, and empty income and expense lists. Assets is not created and
        /// stays null.
        /// </summary>
        public DTOFinAppApplicantDetail()
        {
            FinAppCustomerId = Guid.NewGuid();
            AddressCurrent = new DTOFinAppAddressDetail();
            AddressPrevious = new DTOFinAppAddressDetail();
            OccupationCurrent = new DTOFinAppOccupation();
            OccupationPrevious = new DTOFinAppOccupation();
            IncomeDetail = new List<DTOFinAppIncomeDetail>();
            ExpenseDetail= new List<DTOFinAppExpenseDetail>();
        }

        /// <summary>
        /// Left as Guid.Empty by the constructor; nothing in this class copies the application's
        /// FinAppId into it.
        /// </summary>
        public Guid FinAppId { get; set; }
        /// <summary>
        /// Random per instance, so two applicants built separately get different ids unless a later
        /// assignment overwrites them.
        /// </summary>
        public Guid FinAppCustomerId { get; set; }
        public General.Enums.Salutation Salutation { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// DateTime.MinValue until set, as with IdentExpiryDate.
        /// </summary>
        public DateTime BirthDate { get; set; }
        public General.Enums.Gender Gender { get; set; }
        public General.Enums.IdentType IdentType  { get; set; }
        public General.Enums.DriversLicenceType  IdentDriversLicenceType { get; set; }
        public string IdentDriversLicenceDescription { get; set; }
        public string IdentNo { get; set; }
        public DateTime IdentExpiryDate { get; set; }
        public string IdentVersion { get; set; }
        public string IdentIssuingCountry { get; set; }
        public string PhoneHome { get; set; }
        public string PhoneMobile { get; set; }
        public string PhoneWork { get; set; }
        public string EmailPrimary { get; set; }
        public Boolean IsDirectDebit { get; set; }
        public int DependentsNo { get; set; }
        public General.Enums.MaritalStatus MaritalStatus {get;set;}
        public DTOFinAppAddressDetail AddressCurrent { get; set; }
        public DTOFinAppAddressDetail AddressPrevious { get; set; }
        public DTOFinAppOccupation OccupationCurrent { get; set; }
        public DTOFinAppOccupation OccupationPrevious { get; set; }

        public Boolean IsNzCitizenOrNzBorn { get; set; }
        public string VisaDescription { get; set; }
        public Boolean HasPreviousCreditIssues { get; set; }
        public string PreviousCreditIssuesDescription { get; set; }

        /// <summary>
        /// Not created by the constructor, so it is null until assigned, unlike IncomeDetail and
        /// ExpenseDetail.
        /// </summary>
        public List<DTOFinAppAsset> Assets { get; set; }
        public List<DTOFinAppIncomeDetail> IncomeDetail { get; set; }
        public List<DTOFinAppExpenseDetail> ExpenseDetail { get; set; }

        public bool HasPpiProduct { get; set; }
        /// <summary>
        /// Stored separately from HasPpiProduct; nothing here ties the amount to the flag.
        /// </summary>
        public decimal PpiAmount { get; set; }



    }

    /// <summary>
    /// An applicant's asset with its value and amount owing. Vehicle and Property are both null
    /// until assigned.
    /// </summary>
    public class DTOFinAppAsset : DTOBase
    {
        public DTOFinAppAsset()
        {
            // Fresh random id per instance. FinAppCustomerId is not set here and stays Guid.Empty.
            FinAppAssetId = Guid.NewGuid();

        }
        public Guid FinAppAssetId { get; set; }
        public Guid FinAppCustomerId { get; set; }
        public string Description { get; set; }
        public string FinancedBy { get; set; }
        public decimal Value { get; set; }
        public decimal AmountOwing { get; set; }
        public General.Enums.FinAssetType FinAssetType { get; set; }

        public DTOFinAppAssetVehicle Vehicle { get; set; }
        public DTOFinAppAssetProperty Property { get; set; }

    }

    /// <summary>
    /// Minimal vehicle details for an asset; Year defaults to 0.
    /// </summary>
    public class DTOFinAppAssetVehicle
    {
        public string Make { get; set; }
        public string Model { get; set; }
        public Int32 Year { get; set; }
        public string PlateNo { get; set; }
    }

    /// <summary>
    /// Property asset details. Address is not created here, so it is null until assigned, unlike
    /// the addresses in the other classes.
    /// </summary>
    public class DTOFinAppAssetProperty
    {
        public string TitleNames { get; set; }
        public Boolean IsRental { get; set; }
        public DTOFinAppAddressDetail Address { get; set; }

    }

    /// <summary>
    /// Identifies a prequalification by code reference and passkey together with account and
    /// dealership codes, all as strings rather than numeric ids.
    /// </summary>
    public class DTOFinAppDealershipPrequalifyAuto
    {
        public string CodeReference { get; set; }
        public string Passkey { get; set; }
        public string AccountIdCode { get; set; }
        public string DealershipCode { get; set; }
    }

    /// <summary>
    /// The shared shape of income and expense rows. Category is a raw int that each subclass views
    /// as its own enum, so the same number means different things in each.
    /// </summary>
    public class DTOFinAppIncomeExpense : DTOBase
    {
        public DTOFinAppIncomeExpense()
        {
            // Fresh random id per row; FinAppCustomerId stays Guid.Empty until assigned.
            FinAppIncomeExpenseId = Guid.NewGuid();
        }

        public Guid FinAppIncomeExpenseId { get; set; }
        public Guid FinAppCustomerId { get; set; }

        /// <summary>
        /// Storage behind IncomeType and ExpenseType: setting either property writes here, and
        /// reading casts back.
        /// </summary>
        public int Category { get; set; }
        public General.Enums.PaymentFrequency PaymentFrequency { get; set; }
        public decimal Amount { get; set; }
        public string Recipient { get; set; }
        public General.Enums.FinanceIncomeExpenseType IncomeExpenseType { get; set; }
        public decimal Balance { get; set; }

    }

    public class DTOFinAppIncomeDetail : DTOFinAppIncomeExpense
    {
        /// <summary>
        /// Casts Category to FinAppIncomeType and back. Any int casts, so a Category with no
        /// matching member reads as an unnamed enum value rather than failing. Setting a member
        /// whose value is 2 stores Category as 2.
        /// </summary>
        public General.Enums.FinAppIncomeType IncomeType { get { return (General.Enums.FinAppIncomeType)Category; } set { Category = (int)value; } }
    }

    public class DTOFinAppExpenseDetail : DTOFinAppIncomeExpense
    {
        /// <summary>
        /// Follows the same cast-through-Category rule as IncomeType, but against
        /// FinAppExpenseType.
        /// </summary>
        public General.Enums.FinAppExpenseType ExpenseType { get { return (General.Enums.FinAppExpenseType)Category; } set { Category = (int)value; } }

        // for webservices we need to know if 'balance' fields are appropriate
        public Boolean IsBalanceFieldVisible { get; set; }

    }

    /// <summary>
    /// Employment details. The constructor creates Address, so it is non-null on a new instance.
    /// HoursPerWeek is a decimal and allows fractional hours.
    /// </summary>
    public class DTOFinAppOccupation
    {
        public DTOFinAppOccupation()
        {
            Address = new DTOFinAppAddressDetail();
        }
        public string EmployerName { get; set; }
        public string EmployerPhone { get; set; }
        public General.Enums.OccupationType OccupationType { get; set; }
        public General.Enums.EmploymentType EmploymentType { get; set; }
        public string OccupationDescription { get; set; }
        public int MonthsEmployed { get; set; }
        public decimal HoursPerWeek { get; set; }
        public DTOFinAppAddressDetail Address { get; set; }
    }

    /// <summary>
    /// Holds a prequalification result: a code reference, a flag, a maximum amount, an expiry and a
    /// URL.
    /// </summary>
    public class DTOFinAppPrequalifyResult
    {
        public string CodeReference { get; set; }
        public bool IsPreQualified { get; set; }
        public decimal MaxLoanAmount { get; set; }
        public DateTime ExpiryDate { get; set; }
        public string Url { get; set; }

    }

    /// <summary>
    /// Holds a prequalified flag, an amount and an expiry named as UTC; the DateTime property
    /// itself does not enforce a UTC kind.
    /// </summary>
    public class DTOFinAppPrequalifyStatus
    {
        public bool IsPrequalified { get; set; }
        public decimal Amount { get; set; }
        public DateTime ExpiryDateUtc { get; set; }
    }

    /// <summary>
    /// The application's vehicle. It gets a fresh FinAppVehicleId, while FinAppId stays Guid.Empty
    /// until assigned.
    /// </summary>
    public class DTOFinAppVehicle
    {
        public DTOFinAppVehicle()
        {
            FinAppVehicleId = Guid.NewGuid();
        }
        public Guid FinAppVehicleId { get; set; }
        public Guid FinAppId { get; set; }

        public string VehicleMake { get; set; }
        public string VehicleModel { get; set; }
        public string VehicleVariant { get; set; }
        public Int32 VehicleYear { get; set; }
        public string VehiclePlateNo { get; set; }
        public string VehicleVin { get; set; }
        public Int32 VehicleOdometer { get; set; }
        /// <summary>
        /// Sale, trade-in, GapShortfallAmount, MbiAmount, MviAmount and extras amounts are stored
        /// as separate decimals; no total is computed here.
        /// </summary>
        public decimal VehicleSaleAmount { get; set; }
        public decimal TradeInAmount { get; set; }
        public decimal GapShortfallAmount { get; set; }
        public decimal MbiAmount { get; set; }
        public decimal MviAmount { get; set; }
        public string ExtrasDescription { get; set; }
        public decimal ExtrasAmount { get; set; }

    }

}
