using System;
using System.Collections.Generic;
using DorsaFen.Api.Sdk.v1.DataObjects.General;
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;
using DorsaFen.Api.Sdk.v1.DataObjects.Vehicle;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Application
{
    /// <summary>
    /// Numbers, dates and flags are mostly nullable so a partial update can tell "not sent" apart
    /// from zero or false.
    /// </summary>
    public class DTOApplicationBase : DTORequestBase
    {
        #region Properties

        // ============= Loan ================ //

        /// <summary>
        /// DealershipShortCode == DZ Abbreviation
        /// </summary>
        public string Dealer { get; set; }

        /// <summary>
        /// BranchShortCode == DZ Abbreviation
        /// </summary>
        public string Branch { get; set; }

        /// <summary>
        /// UserShortCode == DZ Username
        /// </summary>
        public string SalesPerson { get; set; }

        /// <summary>
        /// term of loan in months
        /// </summary>
        public int? LoanTerm { get; set; }

        /// <summary>
        /// Loan Payment Frequency <br/>
        /// CodeValue == DZ AcceptId
        /// </summary>
        public string LoanFrequency { get; set; }

        /// <summary>
        /// Commission equal to 5 %, multiply by 100
        /// </summary>
        public decimal? LoanCommissionPercentage { get; set; }

        /// <summary>
        /// Loan commission in $
        /// </summary>
        public decimal? LoanCommissionAmount { get; set; }

        /// <summary>
        /// Created date
        /// </summary>
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Modified date
        /// </summary>
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// agreement start date
        /// </summary>
        public DateTime? LoanAgreementStartDate { get; set; }

        /// <summary>
        /// Indicates a vehicle is selected
        /// </summary>
        public bool? IsVehicleSelected { get; set; }

        // ============= Vehicle ================ //

        /// <summary>
        /// Vehicle Information
        /// </summary>
        public DTOVehicle Vehicle { get; set; }

        // ============= Insurances ================ //

        /// <summary>
        /// PPI Product
        /// </summary>
        public DTOInsuranceDetailPpi PpiProduct { get; set; }

        /// <summary>
        /// LPI Product
        /// </summary>
        public DTOInsuranceDetailLpi LpiProduct { get; set; }

        /// <summary>
        /// CCI Product
        /// </summary>
        public DTOInsuranceDetailCci CciProduct { get; set; }

        /// <summary>
        /// GAP Product
        /// </summary>
        public DTOInsuranceDetailGap GapProduct { get; set; }

        /// <summary>
        /// MBI Product
        /// </summary>
        public DTOInsuranceDetailMbi MbiProduct { get; set; }

        /// <summary>
        /// Vehicle Care Product
        /// </summary>
        public DTOInsuranceDetailMvi MviProduct { get; set; }

        // ============= Extras ================ //

        /// <summary>
        /// Has Extras
        /// </summary>
        [Obsolete]
        public bool? HasExtras { get; set; }

        /// <summary>
        /// Extras
        /// </summary>
        public List<DTOApplicationExtra> Extras { get; set; }

        // ============= Trade In ================ //

        /// <summary>
        /// Has Trade-In Vehicle
        /// </summary>
        public bool? HasTradeInVehicle { get; set; }

        /// <summary>
        /// Trade-in value
        /// </summary>
        public decimal? TradeInValue { get; set; }

        /// <summary>
        /// Trade-in encumbrance value
        /// </summary>
        public decimal? TradeInEncumbranceValue { get; set; }

        // ============= Deposit ================ //

        /// <summary>
        /// Has Deposit
        /// </summary>
        public bool? HasDeposit { get; set; }

        /// <summary>
        /// Deposit Value
        /// </summary>
        public decimal? DepositValue { get; set; }

        // ============= Fees ================ //

        /// <summary>
        /// Charge Referral Fee
        /// </summary>
        [Obsolete]
        public bool? ChargeReferral { get; set; }

        /// <summary>
        /// Referral Fee Value
        /// </summary>
        public decimal? ReferralFeeValue { get; set; }

        /// <summary>
        /// Establishment Fee
        /// </summary>
        public decimal? EstablishmentFeeValue { get; set; }

        /// <summary>
        /// Admin Fee
        /// </summary>
        public decimal? AdminFee { get; set; }

        // ============= Total amount ================ //

        /// <summary>
        /// Total amount requested
        /// </summary>
        public decimal? TotalAmountRequested { get; set; }

        // ============= Customer Details ================ //

        /// <summary>
        /// Customer Details
        /// </summary>
        public DTOApplicationCustomer CustomerDetail { get; set; }

        // ============= Loan Details ================ //

        /// <summary>
        /// Loan Details 
        /// </summary>
        public int RepaymentNumber { get; set; }

        public string RepaymentFrequency { get; set; }

        public decimal RepaymentAmount { get; set; }

        public DateTime? VehicleDeliveryDate { get; set; }

        // ============= Misc ================ //
        public bool? IsBusinessLoan { get; set; }

        public bool? IsDealerApplication { get; set; }

        #endregion

        #region Internal Classes

        /// <summary>
        /// Shared fields for every insurance product slot on the application; each product type
        /// derives from this so slots stay separately typed.
        /// </summary>
        public abstract class DTOInsuranceDetailBase
        {
            #region Non Abstract Properties

            /// <summary>
            ///     Product Category
            /// </summary>
            public string ProductCategory { get; set; }

            /// <summary>
            ///     Product Name
            /// </summary>
            public string ProductName { get; set; }

            /// <summary>
            ///     The product Provider
            /// </summary>
            public string Provider { get; set; }

            /// <summary>
            ///     The product cost
            /// </summary>
            public decimal? Cost { get; set; }

            /// <summary>
            ///     The finance provider product code
            /// </summary>
            public string ProductCode { get; set; }

            /// <summary>
            ///     The finance provider product option
            /// </summary>
            public string ProductOption { get; set; }

            /// <summary>
            ///     The product term
            /// </summary>
            public int? Term { get; set; }

            /// <summary>
            ///     Gets or sets a value indicating whether this instance is associated to the DorsaFen provider.
            /// </summary>
            /// <value>
            ///     <c>true</c> if this instance is DorsaFen provider; otherwise, <c>false</c>.
            /// </value>
            public bool? IsDorsaFenProvider { get; set; }

            /// <summary>
            /// The product tax status
            /// </summary>
            public string TaxStatus { get; set; }

            public decimal? BenefitAmount { get; set; }

            #endregion

            #region Rate Properties

            /// <summary>
            ///     Gets or sets the product retail rate.
            /// </summary>
            /// <value>
            ///     The retail rate.
            /// </value>
            public decimal RetailRateInclusive { get; set; }

            /// <summary>
            ///     Gets or sets the claim limit.
            /// </summary>
            /// <value>
            ///     The claim limit.
            /// </value>
            public int ClaimLimit { get; set; }

            #endregion
        }

        public class DTOInsuranceDetailGap : DTOInsuranceDetailBase
        {
            #region Constructors

            #endregion

            public string InsuranceProvider { get; set; }
        }

        /// <summary>
        /// Adds Excess for the products that carry one; only MBI and MVI derive from it.
        /// </summary>
        public class DTOInsuranceDetailBaseExcess : DTOInsuranceDetailBase
        {
            #region Constructors

            #endregion

            #region Non Abstract Properties

            /// <summary>
            /// Not nullable, so an omitted excess reads as 0.
            /// </summary>
            public decimal Excess { get; set; }

            #endregion
        }

        public class DTOInsuranceDetailMbi : DTOInsuranceDetailBaseExcess
        {
            #region Constructors

            #endregion
        }

        public class DTOInsuranceDetailMvi : DTOInsuranceDetailBaseExcess
        {
            #region Constructors

            #endregion
        }

        public class DTOInsuranceDetailCci : DTOInsuranceDetailBase
        {
            #region Constructors

            #endregion
        }

        public class DTOInsuranceDetailPpi : DTOInsuranceDetailBase
        {
            #region Constructors

            #endregion
        }

        public class DTOInsuranceDetailLpi : DTOInsuranceDetailBase
        {
            #region Constructors

            #endregion
        }

        /// <summary>
        /// Coded fields such as IdentificationType, Gender and MaritalStatus are strings here, not
        /// the matching enums.
        /// </summary>
        public class DTOApplicationCustomer
        {
            #region Properties

            /// <summary>
            /// Identification Type
            /// </summary>
            public string IdentificationType { get; set; }

            // DriversLicence

            /// <summary>
            /// Identification Number
            /// </summary>
            public string IdentificationNumber { get; set; }

            /// <summary>
            /// Identification Version e.g DL version or Dob for passport
            /// </summary>
            public string IdentificationVersion { get; set; }

            // Learner/Full/etc

            /// <summary>
            /// The Licence Type subtype
            /// </summary>
            public string IdentificationSubType { get; set; }

            /// <summary>
            /// Title
            /// </summary>
            public string Title { get; set; }

            /// <summary>
            /// Gender
            /// </summary>
            public string Gender { get; set; }

            /// <summary>
            /// First Name
            /// </summary>
            public string FirstName { get; set; }

            /// <summary>
            /// Middle name
            /// </summary>
            public string MiddleName { get; set; }

            /// <summary>
            /// Last name
            /// </summary>
            public string LastName { get; set; }

            /// <summary>
            /// Birthdate DOB
            /// </summary>
            public DateTime? BirthDate { get; set; }

            /// <summary>
            /// Email Address
            /// </summary>
            public string EmailAddress { get; set; }

            /// <summary>
            /// Mobile Phone
            /// </summary>
            public string MobileNumber { get; set; }

            /// <summary>
            /// The Current Address of the Customer
            /// </summary>
            public DTOApplicationAddress AddressCurrent { get; set; }

            /// <summary>
            /// The Previous Address of the Customer
            /// </summary>
            public DTOApplicationAddress AddressPrevious { get; set; }

            /// <summary>
            /// Marital Status
            /// </summary>
            public string MaritalStatus { get; set; }

            /// <summary>
            /// Number of Dependents
            /// </summary>
            public int? DependentsNumber { get; set; }

            /// <summary>
            /// Living Situation
            /// </summary>
            public string LivingSituation { get; set; }

            // Employment =================

            /// <summary>
            /// Employment Status
            /// </summary>
            public string EmploymentStatus { get; set; } //Full.Contract, Casual, Homemaker, N/A etc

            /// <summary>
            /// Employer's Name
            /// </summary>
            public string EmployerName { get; set; }

            /// <summary>
            /// Job Role
            /// </summary>
            public string EmploymentRole { get; set; }

            /// <summary>
            /// Number of years in the current position
            /// </summary>
            public string TimeInEmployment { get; set; }

            // Income Expenses =================

            /// <summary>
            /// Weekly income
            /// </summary>
            public decimal DeclaredWeeklyIncome { get; set; }

            /// <summary>
            /// Weekly expense for Rent or Mortgage
            /// </summary>
            public decimal DeclaredWeeklyRentMortgage { get; set; }

            /// <summary>
            /// Weekly expense for Credit 
            /// </summary>
            public decimal DeclaredWeeklyCreditCard { get; set; }

            /// <summary>
            /// Weekly expense for Fin Repayments 
            /// </summary>
            public decimal DeclaredWeeklyFinancialRepayments { get; set; }

            /// <summary>
            /// Weekly expense for Other
            /// </summary>
            public decimal DeclaredWeeklyOtherExpenses { get; set; }

            // Extras =================

            /// <summary>
            /// NZ Resident
            /// </summary>
            public bool? IsNzResident { get; set; }

            /// <summary>
            /// Working Visa Category
            /// </summary>
            public string VisaCategory { get; set; }

            /// <summary>
            /// Working Visa Expiry
            /// </summary>
            public DateTime? VisaExpiryDate { get; set; }

            /// <summary>
            /// NZ Business Number for Partnerships
            /// </summary>
            public string NZBusinessNumber { get; set; }

            /// <summary>
            /// Company Number for Companies
            /// </summary>
            public string CompanyNumber { get; set; }

            #endregion
        }

        public class DTOApplicationAddress
        {
            #region Properties

            /// <summary>
            /// Apartment Number
            /// </summary>
            public string FlatUnitNumber { get; set; }

            /// <summary>
            /// Street Number
            /// </summary>            
            public string StreetNumber { get; set; }

            /// <summary>
            /// Street Name
            /// </summary>
            public string StreetName { get; set; }

            /// <summary>
            /// Street Type
            /// </summary>
            public string StreetType { get; set; }

            /// <summary>
            /// RD Number
            /// </summary>
            public int? RDNumber { get; set; }

            /// <summary>
            /// Suburb
            /// </summary>
            public string Suburb { get; set; }

            /// <summary>
            /// City/Town/Region
            /// </summary>
            public string Town { get; set; }

            /// <summary>
            /// PostCode Number
            /// </summary>
            public string PostCode { get; set; }

            /// <summary>
            /// DPID
            /// </summary>
            public string DPID { get; set; }

            /// <summary>
            /// Time at current address
            /// </summary>
            public string TimeAtAddress { get; set; }

            #endregion
        }

        public class DTOApplicationExtra
        {
            #region Properties

            /// <summary>
            /// Descriptions e.g bullbar, roofrack
            /// </summary>
            public string Description { get; set; }

            /// <summary>
            /// Cost
            /// </summary>
            public decimal Cost { get; set; }

            #endregion
        }

        #endregion
    }

    /// <summary>
    /// A byte array is written by Newtonsoft.Json as a Base64 string, which is what the summary
    /// refers to.
    /// </summary>
    public class DTOApplicationDocument
    {
        #region Properties

        /// <summary>
        /// Original File Name
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Base64 Encoded File bytes
        /// </summary>
        public byte[] FileBytes { get; set; }

        public ApplicationDocumentType ApplicationDocumentType { get; set; }

        #endregion
    }

    public class DTOApplicationNotifyDealer
    {
        #region Properties

        /// <summary>
        /// The type of message
        /// </summary>
        public ApplicationMessageType MessageType { get; set; }

        /// <summary>
        /// Link
        /// </summary>
        public Uri ExternalActionUrl { get; set; }

        /// <summary>
        /// Message Body
        /// </summary>
        public string Message { get; set; }

        #endregion
    }

    /// <summary>
    /// Extends the update payload with session, dealer and customer hints used to start an
    /// application from another source.
    /// </summary>
    public class DTOApplicationPrePop : DTOApplicationUpdate
    {
        #region Properties

        /// <summary>
        /// The authorization key
        /// </summary>
        public DTOAuthTokenRequest Auth { get; set; }

        /// <summary>
        /// The account PublicId
        /// </summary>
        public string AccountPublicId { get; set; }

        /// <summary>
        /// The Dealership Code
        /// </summary>
        public string DealershipCode { get; set; }

        /// <summary>
        /// The Origin
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// The Client Application Id
        /// </summary>
        public string AppSessionClientId { get; set; }

        /// <summary>
        /// A fully qualified Url with Token to be used to navigate to the Apple / Wallet
        /// </summary>
        public string AppleSessionUrl { get; set; }

        /// <summary>
        /// Where to send the customer if they need to navigate back to the dealer's website
        /// </summary>
        public string DealerWebsiteFinanceApplicationUrl { get; set; }

        /// <summary>
        /// The Client / Source application first name (if available)
        /// </summary>
        public string CustomerFirstName { get; set; }

        /// <summary>
        /// The Client / Source application last name (if available)
        /// </summary>
        public string CustomerLastName { get; set; }

        /// <summary>
        /// The Client / Source application email address (if available)
        /// </summary>
        public string CustomerEmailAddress { get; set; }

        /// <summary>
        /// The Client / Source application phone number (if available)
        /// </summary>
        public string CustomerPhone { get; set; }

        /// <summary>
        /// Presently, only Elbelio specifies an Enquiry destination
        /// </summary>
        public bool IsFinanceEnquiry { get; set; }


        /// <summary>
        /// The Dealership Logo Url. This appears on the FinApp header - and on the DealerBuilder header.
        /// </summary>
        public string DealershipLogo { get; set; }

        /// <summary>
        /// The Client/Source application trade-in value after taking 
        /// </summary>
        public decimal TradeInValueNet { get; set; }

        /// <summary>
        /// Client/Source specific stock number
        /// </summary>
        public string StockNo2 { get; set; }

        /// <summary>
        /// Stock list/search source id
        /// </summary>
        public string ListingId { get; set; }


        /// <summary>
        /// Flags value, so several providers may be set at once.
        /// </summary>
        public VehicleFinanceProviderTypes VehicleFinanceProviderTypes { get; set; }

        public bool HasDefaultPrice { get; set; }

        public string CustomerApplicationType { get; set; }

        /// <summary>
        /// Not nullable, so an omitted minimum reads as 0.
        /// </summary>
        public decimal MinimumFinanceAmount { get; set; }
        #endregion
    }

    public class DTOApplicationResult
    {
        #region Properties

        public Guid ApplicationId { get; set; }

        public string FinAppUrl { get; set; }
        #endregion
    }

    public class DTOApplicationUpdate : DTOApplicationBase
    {
        #region Properties

        /// <summary>
        /// The unique Id from External Systems
        /// </summary>
        public string ExternalUniqueId { get; set; }

        /// <summary>
        /// For Agents to be able to track application through various Statuses e.g Completed
        /// </summary>
        public string ApplicationStatus { get; set; }

        /// <summary>
        /// The Loan Interest Rate
        /// </summary>
        public decimal? InterestRate { get; set; }

        /// <summary>
        /// Available Credit for the Customer
        /// </summary>
        public decimal? MaximumAvailableCredit { get; set; }

        /// <summary>
        /// The Broker assigned to the application
        /// </summary>
        public string Broker { get; set; }

        /// <summary>
        /// The allocated account number
        /// </summary>
        public string AccountNumber { get; set; }

        /// <summary>
        /// The Capped Price
        /// </summary>
        public decimal? TotalFinanceAmount { get; set; }

        /// <summary>
        /// The agreed finance start date
        /// </summary>
        public DateTime? FinanceStartDate { get; set; }

        //LPI Specific -------------------------/

        /// <summary>
        /// Additional person nominated from an extra insurance details field [(e.g. LPI Form - Section 9)]
        /// </summary>
        public string AdditionalContactName { get; set; }

        /// <summary>
        /// Phone Number for the additional contact, could be mobile, work or home number [(e.g. LPI Form - Section 9)]
        /// </summary>
        public string AdditionalContactPhone { get; set; }

        /// <summary>
        /// Identifies how this person is associated with the applicant [(e.g. LPI Form - Section 9)]
        /// </summary>
        public string AdditionalContactRelationship { get; set; }

        #endregion
    }

    public class DTOApplicationWithdrawRequest
    {
        #region Properties

        /// <summary>
        /// Free text in ReasonOther applies when the chosen reason's DTOWithdrawReason has
        /// RequiresOtherReason set.
        /// </summary>
        public string Reason { get; set; }

        public string ReasonOther { get; set; }

        #endregion
    }

    public class DTOWithdrawReason
    {
        #region Properties

        public string Reason { get; set; }

        public bool RequiresOtherReason { get; set; }

        #endregion
    }
}
