using System;
using System.Collections.Generic;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Represents a condirmation requests being sent out to a 
    /// customer for a signature 
    /// </summary>
    public class DTISigningRequest
    {
        #region Member Variables

        /// <summary>
        /// The request-level state for a signing request.
        /// </summary>
        private DTISigningRequestCustomer _customer;
        /// <summary>
        /// Not created by default, so Files is null until assigned and needs a check before
        /// looping.
        /// </summary>
        private List<DTISigningRequestFile> _files;
        /// <summary>
        /// Complete and Revoked are separate flags, and nothing here stops both from being true.
        /// </summary>
        private bool _complete;
        private bool _revoked;
        /// <summary>
        /// Stored as given, with no format check.
        /// </summary>
        private string _ip;
        private int _requestType;
        /// <summary>
        /// Callers should check this before reading the fields of the matching signing scheme.
        /// </summary>
        private int _version;

        #endregion

        #region Public Properties

        /// <summary>
        /// Represents the customer to be signing the reports
        /// </summary>
        public DTISigningRequestCustomer Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        /// <summary>
        /// A list of reports for this individually sent signing request
        /// </summary>
        public List<DTISigningRequestFile> Files
        {
            get { return _files; }
            set { _files = value; }
        }

        /// <summary>
        /// If all the reports have been signed
        /// </summary>
        public bool Complete
        {
            get { return _complete; }
            set { _complete = value; }
        }

        /// <summary>
        /// If all reports have been marked as revoked
        /// </summary>
        public bool Revoked
        {
            get { return _revoked; }
            set { _revoked = value; }
        }

        public string IpAddress
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public int RequestType
        {
            get { return _requestType; }
            set { _requestType = value; }
        }

        /// <summary>
        /// Identifier for the version of signing mechanism used for the request.
        /// </summary>
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        #endregion

    }
}
