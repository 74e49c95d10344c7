/*
 * Describes an account as plain settable properties: legal and trading names, a physical address,
 * contact and billing details, status flags and three enum-typed classifications.
 */
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTOAccountCreate
    {
        /// <summary>
        /// Defaults to 0 when not set; DTOAccount inherits this key along with every other property
        /// here.
        /// </summary>
        public int AccountId
        {
            get; set;
        }

        public string LegalName
        {
            get; set;
        }

        public string TradingName
        {
            get; set;
        }

        public string PhysicalAddressStreet
        {
            get; set;
        }

        public string PhysicalAddressSuburb
        {
            get; set;
        }

        public string PhysicalAddressCity
        {
            get; set;
        }

        public string PhysicalAddressPostcode
        {
            get; set;
        }

        /// <summary>
        /// Enum property; when unassigned it holds the enum's zero value, not a missing marker.
        /// </summary>
        public Country PhysicalAddressCountryID
        {
            get; set;
        }

        public string Phone
        {
            get; set;
        }

        public string Fax
        {
            get; set;
        }

        public string Website
        {
            get; set;
        }

        public string BillingEmailAddress
        {
            get; set;
        }

        public string BillingName
        {
            get; set;
        }

        /// <summary>
        /// IsActive and IsDeleted are independent booleans, both false by default; nothing here
        /// prevents both being true.
        /// </summary>
        public bool IsActive
        {
            get; set;
        }

        public bool IsDeleted
        {
            get; set;
        }

        public FinanceProviderType FinanceProviderType
        {
            get; set;
        }

        public string ExternalSystemId
        {
            get; set;
        }

        public AccountStatus AccountStatus
        {
            get; set;
        }
        /// <summary>
        /// Integer number, separate from the string CustomerNumber on DTOAccount; 0 when not set.
        /// </summary>
        public int McCustomerNo
        {
            get; set;
        }
    }
}
