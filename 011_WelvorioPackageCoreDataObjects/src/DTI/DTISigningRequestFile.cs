using System;
using System.Linq;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Contains a single file to be processed for a 
    /// DTISigningRequest 
    /// </summary>
    public class DTISigningRequestFile
    {
        #region Member Variables

        /// <summary>
        /// The per-file data for one document in a signing request.
        /// </summary>
        private string _name;
        private string _fileName;
        private string _terms;
        /// <summary>
        /// ItemId and ReportId are Guid.Empty until they are assigned.
        /// </summary>
        private Guid _itemId;
        private Guid _reportId;
        /// <summary>
        /// Both hashes are stored as given, so their encoding and letter case depend on whoever
        /// sets them.
        /// </summary>
        private string _dataMD5;
        private string _reportMD5;
        private string _signature;
        /// <summary>
        /// DateTime.MinValue until a signing result sets it, and its Kind is whatever the source
        /// supplied.
        /// </summary>
        private DateTime _timestamp;
        private string _signatureName;

        #endregion

        #region Public Properties

        /// <summary>
        /// The name of the report to be displayed to
        /// the customer 
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The DTownload filename to retrieve this in a 
        /// Sheriff request 
        /// </summary>
        public string Filename
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// HTML documnent to display
        /// to the customer 
        /// </summary>
        public string Terms
        {
            get { return _terms; }
            set { _terms = value; }
        }

        /// <summary>
        /// The unique identifier for the payment for this
        /// report i.e. quote, policy, invoice ect
        /// </summary>
        public Guid ItemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }

        /// <summary>
        /// The GUID for trading history 
        /// report
        /// </summary>
        public Guid ReportId
        {
            get { return _reportId; }
            set { _reportId = value; }
        }

        /// <summary>
        /// MD5 hash of data 
        /// </summary>
        public string DataMD5
        {
            get { return _dataMD5; }
            set { _dataMD5 = value; }
        }

        /// <summary>
        /// MD5 hash of PDF report
        /// </summary>
        public string ReportMD5
        {
            get { return _reportMD5; }
            set { _reportMD5 = value; }
        }

        /// <summary>
        /// Returned from sheriff 
        /// </summary>
        public string Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        /// <summary>
        /// The timestamp returned by the 
        /// signing service 
        /// </summary>
        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// A separate value from Signature, and it can be set on its own.
        /// </summary>
        public string SignatureName
        {
            get { return _signatureName; }
            set { _signatureName = value; }
        }

        #endregion
    }
}
