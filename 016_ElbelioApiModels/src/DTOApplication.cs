/*
 * Carries one finance application as a JSON payload for Newtonsoft.Json. Loan terms, fees and
 * amounts sit at the top level. The vehicle, each insurance product, the extras list and the
 * customer are nested objects, each serialized by its own type. Every property is nullable, so a
 * key missing from incoming JSON leaves the property null rather than zero or false, and no field
 * is checked against another. Instances are built either by Json.NET through the empty constructor
 * and setters, or in one call through the constructor with optional arguments.
 */
using System;
using System.Collections.Generic;

using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOApplication
    {
        /// <summary>
        /// Json.NET creates the object with this constructor and then sets each mapped property. A
        /// plain new DTOApplication() also resolves here, because C# prefers the overload that
        /// needs no default arguments.
        /// </summary>
        public DTOApplication() { }

        /// <summary>
        /// Each argument defaults to null and is copied unchanged to the property of the same name,
        /// with no validation. Several neighbouring parameters share the type double?, so a
        /// positional call that shifts one argument still compiles but puts a deposit into the
        /// trade-in slot; named arguments avoid that.
        /// </summary>
        public DTOApplication(Guid? externalSystemId = null, string friendlyExternalSystemId = null, string dealershipShortCode = null, string applicationStatus = null, double? interestRate = null, double? maximumAvailableCredit = null, string broker = null, string accountNumber = null, double? totalFinanceAmount = null, double? loanCommissionPercentage = null, double? loanCommissionAmount = null, DateTime? financeStartDate = null, string salesPerson = null, int? loanTerm = null, string loanFrequency = null, DateTime? createdDate = null, DateTime? modifiedDate = null, DTOInsuranceVehicle vehicle = null, DTOInsuranceDetailPpi ppiProduct = null, DTOInsuranceDetailLpi lpiProduct = null, DTOInsuranceDetailCci cciProduct = null, DTOInsuranceDetailGap gapProduct = null, DTOInsuranceDetailMbi mbiProduct = null, DTOInsuranceDetailMvi mviProduct = null, IList<DTOApplicationExtra> extras = null, double? tradeInValue = null, double? tradeInEncumbranceValue = null, double? depositValue = null, bool? chargeReferral = null, double? referralFeeValue = null, double? establishmentFeeValue = null, double? totalAmountRequested = null, DTOApplicationCustomer customerDetail = null, string repaymentDescription = null, double? adminFeeValue = null, string applicationSource = null, string additionalContactName = null, string additionalContactPhone = null, string additionalContactRelationship = null, string financierName = null)
        {
            ExternalSystemId = externalSystemId;
            FriendlyExternalSystemId = friendlyExternalSystemId;
            DealershipShortCode = dealershipShortCode;
            ApplicationStatus = applicationStatus;
            InterestRate = interestRate;
            MaximumAvailableCredit = maximumAvailableCredit;
            Broker = broker;
            AccountNumber = accountNumber;
            TotalFinanceAmount = totalFinanceAmount;
            LoanCommissionPercentage = loanCommissionPercentage;
            LoanCommissionAmount = loanCommissionAmount;
            FinanceStartDate = financeStartDate;
            SalesPerson = salesPerson;
            LoanTerm = loanTerm;
            LoanFrequency = loanFrequency;
            CreatedDate = createdDate;
            ModifiedDate = modifiedDate;
            // Reference-type arguments such as the vehicle, the products, the extras list and the
            // customer are stored by reference. Later changes the caller makes to those objects
            // show through this instance.
            Vehicle = vehicle;
            PpiProduct = ppiProduct;
            LpiProduct = lpiProduct;
            CciProduct = cciProduct;
            GapProduct = gapProduct;
            MbiProduct = mbiProduct;
            MviProduct = mviProduct;
            Extras = extras;
            TradeInValue = tradeInValue;
            TradeInEncumbranceValue = tradeInEncumbranceValue;
            DepositValue = depositValue;
            ChargeReferral = chargeReferral;
            ReferralFeeValue = referralFeeValue;
            EstablishmentFeeValue = establishmentFeeValue;
            TotalAmountRequested = totalAmountRequested;
            CustomerDetail = customerDetail;
            RepaymentDescription = repaymentDescription;
            AdminFeeValue = adminFeeValue;
            ApplicationSource = applicationSource;
            AdditionalContactName = additionalContactName;
            AdditionalContactPhone = additionalContactPhone;
            AdditionalContactRelationship = additionalContactRelationship;
            FinancierName = financierName;
        }

        /// <summary>
        /// DO NOT USE. This has been deprecated
        /// </summary>
        [JsonProperty(PropertyName = "externalSystemId")]
        public Guid? ExternalSystemId { get; set; }

        /// <summary>
        /// DO NOT USE. This has been deprecated
        /// </summary>
        [JsonProperty(PropertyName = "friendlyExternalSystemId")]
        public string FriendlyExternalSystemId { get; set; }

        /// <summary>
        /// Each JsonProperty string fixes the exact key on the wire. Renaming the C# property
        /// leaves the JSON unchanged, while editing the string changes the contract for every
        /// client.
        /// </summary>
        [JsonProperty(PropertyName = "dealershipShortCode")]
        public string DealershipShortCode { get; set; }

        [JsonProperty(PropertyName = "applicationStatus")]
        public string ApplicationStatus { get; set; }

        /// <summary>
        /// The amounts here and below are double?. An absent key or JSON null gives null, while an
        /// explicit 0 gives 0, so readers must treat those two cases apart.
        /// </summary>
        [JsonProperty(PropertyName = "interestRate")]
        public double? InterestRate { get; set; }

        [JsonProperty(PropertyName = "maximumAvailableCredit")]
        public double? MaximumAvailableCredit { get; set; }

        [JsonProperty(PropertyName = "broker")]
        public string Broker { get; set; }

        [JsonProperty(PropertyName = "accountNumber")]
        public string AccountNumber { get; set; }

        [JsonProperty(PropertyName = "totalFinanceAmount")]
        public double? TotalFinanceAmount { get; set; }

        [JsonProperty(PropertyName = "loanCommissionPercentage")]
        public double? LoanCommissionPercentage { get; set; }

        [JsonProperty(PropertyName = "loanCommissionAmount")]
        public double? LoanCommissionAmount { get; set; }

        [JsonProperty(PropertyName = "financeStartDate")]
        public DateTime? FinanceStartDate { get; set; }

        [JsonProperty(PropertyName = "salesPerson")]
        public string SalesPerson { get; set; }

        /// <summary>
        /// LoanTerm is a bare int and LoanFrequency a free string. Nothing here ties them together
        /// or checks the frequency against a set of values.
        /// </summary>
        [JsonProperty(PropertyName = "loanTerm")]
        public int? LoanTerm { get; set; }

        [JsonProperty(PropertyName = "loanFrequency")]
        public string LoanFrequency { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "modifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        /// <summary>
        /// Each nested object is null when its key is missing, so test for null before reaching
        /// into the vehicle or any product.
        /// </summary>
        [JsonProperty(PropertyName = "vehicle")]
        public DTOInsuranceVehicle Vehicle { get; set; }

        [JsonProperty(PropertyName = "ppiProduct")]
        public DTOInsuranceDetailPpi PpiProduct { get; set; }

        [JsonProperty(PropertyName = "lpiProduct")]
        public DTOInsuranceDetailLpi LpiProduct { get; set; }

        [JsonProperty(PropertyName = "cciProduct")]
        public DTOInsuranceDetailCci CciProduct { get; set; }

        [JsonProperty(PropertyName = "gapProduct")]
        public DTOInsuranceDetailGap GapProduct { get; set; }

        [JsonProperty(PropertyName = "mbiProduct")]
        public DTOInsuranceDetailMbi MbiProduct { get; set; }

        [JsonProperty(PropertyName = "mviProduct")]
        public DTOInsuranceDetailMvi MviProduct { get; set; }

        /// <summary>
        /// "extras": [] gives an empty list, but a missing key leaves null, so both cases need
        /// handling.
        /// </summary>
        [JsonProperty(PropertyName = "extras")]
        public IList<DTOApplicationExtra> Extras { get; set; }

        [JsonProperty(PropertyName = "tradeInValue")]
        public double? TradeInValue { get; set; }

        [JsonProperty(PropertyName = "tradeInEncumbranceValue")]
        public double? TradeInEncumbranceValue { get; set; }

        [JsonProperty(PropertyName = "depositValue")]
        public double? DepositValue { get; set; }

        /// <summary>
        /// ChargeReferral has three states: true, false and not given. ReferralFeeValue is set
        /// separately and is not tied to the flag here.
        /// </summary>
        [JsonProperty(PropertyName = "chargeReferral")]
        public bool? ChargeReferral { get; set; }

        [JsonProperty(PropertyName = "referralFeeValue")]
        public double? ReferralFeeValue { get; set; }

        [JsonProperty(PropertyName = "establishmentFeeValue")]
        public double? EstablishmentFeeValue { get; set; }

        /// <summary>
        /// Stored exactly as given. It is not computed from the deposit, trade-in, fees or extras.
        /// </summary>
        [JsonProperty(PropertyName = "totalAmountRequested")]
        public double? TotalAmountRequested { get; set; }

        [JsonProperty(PropertyName = "customerDetail")]
        public DTOApplicationCustomer CustomerDetail { get; set; }

        [JsonProperty(PropertyName = "repaymentDescription")]
        public string RepaymentDescription { get; set; }

        [JsonProperty(PropertyName = "adminFeeValue")]
        public double? AdminFeeValue { get; set; }

        [JsonProperty(PropertyName = "applicationSource")]
        public string ApplicationSource { get; set; }

        [JsonProperty(PropertyName = "additionalContactName")]
        public string AdditionalContactName { get; set; }

        [JsonProperty(PropertyName = "additionalContactPhone")]
        public string AdditionalContactPhone { get; set; }

        [JsonProperty(PropertyName = "additionalContactRelationship")]
        public string AdditionalContactRelationship { get; set; }

        [JsonProperty(PropertyName = "financierName")]
        public string FinancierName { get; set; }
    }
}
