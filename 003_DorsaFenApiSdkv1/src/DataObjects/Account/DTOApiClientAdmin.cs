using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Account
{
    /// <summary>
    /// Inactive Dealership Registration - admin actions register with existing Account Code and Dealer Short Code, mapping a new user
    /// </summary>
    public class DTORegisterDealership
    {
        #region Properties

        /// <summary>
        /// Together with existing Account and Dealer codes this maps a new user to an inactive
        /// dealership.
        /// </summary>
        public string ProtectedKey { get; set; }

        public string Password { get; set; }

        public string PasswordConfirm { get; set; }

        public string EmailAddress { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }
        #endregion
    }

    /// <summary>
    /// Only Account is required; Dealership and Contact may be null.
    /// </summary>
    public class DTORegisterRequest
    {
        #region Properties

        /// <summary>
        /// Base account details
        /// </summary>
        public DTOAccountCreate Account { get; set; }

        /// <summary>
        /// (Optional) Include additional information or create a dealership in existing account
        /// </summary>
        public DTODealership Dealership { get; set; }

        /// <summary>
        /// (Optional) Primary Contact
        /// </summary>
        public DTOContactCreate Contact { get; set; }

        #endregion
    }
}
