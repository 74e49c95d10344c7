using System;
using System.Collections.Generic;
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Account
{
    public class DTOAccountAdminAccount
    {
        #region Constructors

        /// <summary>
        /// Dealerships starts as an empty list, so code can add to it without a null check; a
        /// payload that sends null still overwrites it.
        /// </summary>
        public DTOAccountAdminAccount()
        {
            Dealerships = new List<DTOAccountAdminDealership>();
        }

        #endregion

        #region Properties

        public string AccountIdCode { get; set; }

        public string LegalName { get; set; }

        public string TradingName { get; set; }

        public string PhysicalAddressStreet { get; set; }

        public string PhysicalAddressSuburb { get; set; }

        public string PhysicalAddressCity { get; set; }

        public string PhysicalAddressPostcode { get; set; }

        public string PhysicalAddressCountryName { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Website { get; set; }

        public string BillingEmailAddress { get; set; }

        public string BillingName { get; set; }

        public bool IsActive { get; set; }

        public List<DTOAccountAdminDealership> Dealerships { get; set; }

        public Guid PublicId { get; set; }

        /// <summary>
        /// Not nullable, so an account with no number carries 0.
        /// </summary>
        public int McCustomerNo { get; set; }

        public string DzUsername { get; set; }

        public string DzPassword { get; set; }

        public bool DisableElbelioSync { get; set; }

        #endregion
    }
}

namespace DorsaFen.Api.Sdk.v1.DataObjects.Account
{
    public class DTOAccountAdminDealership
    {
        #region Properties

        public string AccountIdCode { get; set; }

        public string DealershipShortCode { get; set; }

        //Name == legal name
        public string DealershipName { get; set; }

        public string DealershipTradingName { get; set; }

        public string Phone { get; set; }

        public string PhoneMobile { get; set; }

        public string Fax { get; set; }

        public string Website { get; set; }

        public string EmailAddress { get; set; }

        public decimal Latitude { get; set; }

        /// <summary>
        /// The property name is spelled this way and serializes under this name.
        /// </summary>
        public decimal Longtitude { get; set; }

        public string ContactPerson { get; set; }

        public string PhysicalAddressStreet { get; set; }

        public string PhysicalAddressSuburb { get; set; }

        public string PhysicalAddressCity { get; set; }

        public string PhysicalAddressPostcode { get; set; }

        public string PhysicalAddressCountryName { get; set; }

        /// <summary>
        /// Typed as the Region enum, so numeric values outside the listed regions still deserialize
        /// but have no name.
        /// </summary>
        public Region RegionId { get; set; }

        public bool IsActive { get; set; }

        public string EmailAddressBusinessManager { get; set; }

        /// <summary>
        /// Reserved for Source System / Provider Use
        /// </summary>
        public string ThornAccountCode { get; set; }

        /// <summary>
        /// Reserved for Source System / Provider Use
        /// </summary>
        public string ThornDealerCode { get; set; }

        /// <summary>
        /// Reserved for Source System / Provider Use
        /// </summary>
        public string AvantiAccountCode { get; set; }

        /// <summary>
        /// Reserved for Source System / Provider Use
        /// </summary>
        public string AvantiDealerCode { get; set; }

        /// <summary>
        /// Reserved for Source System / Provider Use
        /// </summary>
        public string FacebookPageId { get; set; }

        /// <summary>
        /// Reserved for Source System / Provider Use
        /// </summary>
        public string DealerbaseId { get; set; }

        public string WebsiteFinanceApplicationUrl { get; set; }

        public DealbuilderMode DealbuilderMode { get; set; }

        #endregion
    }

    /// <summary>
    /// Extends the create payload with fields only known once the client exists.
    /// </summary>
    public class DTOApiClient : DTOApiClientCreate
    {
        #region Properties

        /// <summary>
        /// The Application Id
        /// </summary>
        public Guid ApplicationId { get; set; }

        /// <summary>
        /// Whether or not the current API credentials are active
        /// </summary>
        public bool IsActive { get; set; }
        #endregion
    }

    public class DTOApiClientCreate : DTOBase
    {
        #region Properties

        /// <summary>
        /// The unique ID of the Application
        /// </summary>
        public int ApiClientId { get; set; }

        /// <summary>
        /// Client Name
        /// </summary>
        public string ApplicationDisplayName { get; set; }

        public ApiApplicationType ApiApplicationType { get; set; }

        /// <summary>
        /// Duration in days to persist refresh tokens for
        /// </summary>
        public int RefreshTokenLifetime { get; set; }

        public string AllowedOrigin { get; set; }
        #endregion
    }
}
