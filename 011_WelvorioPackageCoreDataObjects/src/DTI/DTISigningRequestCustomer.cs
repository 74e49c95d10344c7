namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Represents a sigle User for a DTISigningRequest 
    /// </summary>
    public class DTISigningRequestCustomer
    {
        #region Member Variables

        /// <summary>
        /// Each field is a plain string with no checks, so any of them can be null or empty.
        /// </summary>
        private string _firstName;
        private string _lastName;
        private string _company;
        private string _email;

        #endregion

        #region Public Properties

        /// <summary>
        /// First name for the given signing customer
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// Last name for the signing customer
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        /// <summary>
        /// Company name for the signing 
        /// customer
        /// </summary>
        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        /// <summary>
        /// The customer's email address to contact
        /// if any issues occur with respect to signing.
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        #endregion
    }
}
