/*
 * Holds the quote outcome for an insurance product: the MVI product details plus the referral and
 * general messages. Whether a referral is needed is not stored; it is worked out from
 * ReferredMessage.
 */
namespace Welvorio.Package.Core.DataObjects.DTI
{
    /// <summary>
    /// Represents all quote information for a given insurance product
    /// </summary>
    public class DTIProductQuote
    {
        #region Member Variables

        /// <summary>
        /// Not created here, so it stays null until a caller assigns it.
        /// </summary>
        private DTIProductQuoteMvi _mviQuote;
        private string _referredMessage;
        private string _referredReason;
        private string _referralPolicyId;
        private string _generalMessage;

        #endregion

        #region Public Properties

        /// <summary>
        /// Information for the quote
        /// </summary>
        public DTIProductQuoteMvi MviQuote
        {
            get { return _mviQuote; }
            set { _mviQuote = value; }
        }

        public string ReferredMessage
        {
            get { return _referredMessage; }
            set { _referredMessage = value; }
        }

        public string ReferredReason
        {
            get { return _referredReason;}
            set { _referredReason = value; }
        }

        /// <summary>
        /// True only when ReferredMessage has at least one non-whitespace character, so null, ""
        /// and "   " all give false. ReferredReason and ReferralPolicyId play no part.
        /// </summary>
        public bool RequiresReferral { get { return string.IsNullOrWhiteSpace(ReferredMessage) == false;} }

        /// <summary>
        /// Policy source for acceptances and declines
        /// </summary>
        public string ReferralPolicyId
        {
            get { return _referralPolicyId; }
            set { _referralPolicyId = value; }
        }

        public string GeneralMessage
        {
            get { return _generalMessage; }
            set { _generalMessage = value; }
        }

        #endregion
    }
}
