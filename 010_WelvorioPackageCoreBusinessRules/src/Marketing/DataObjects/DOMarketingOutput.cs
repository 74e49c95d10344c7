/*
 * Holds the rendered content of one marketing message across channels: HTML body and subject for
 * email, raw bytes for a letter, text for SMS, and the recipient. Each property is independent and
 * unchecked, so a channel that is never filled stays null.
 */
namespace Welvorio.Package.Core.BusinessRules.Marketing.DataObjects
{
    public class DOMarketingOutput
    {
        private string _bodyHtmlOutput;
        public string BodyHtmlOutput
        {
            get { return _bodyHtmlOutput; }
            set { _bodyHtmlOutput = value; }
        }

        private string _emailSubject;
        public string EmailSubject
        {
            get { return _emailSubject; }
            set { _emailSubject = value; }
        }

        /// <summary>
        /// The array is stored and returned by reference, so a holder that changes its contents
        /// changes what this object returns.
        /// </summary>
        private byte[] _letterBytesOutput;
        public byte[] LetterBytesOutput
        {
            get { return _letterBytesOutput; }
            set { _letterBytesOutput = value; }
        }

        private string _smsOutput;       
        public string SmsOutput
        {
            get { return _smsOutput; }
            set { _smsOutput = value; }
        }

        private string _recipient;
        public string Recipient
        {
            get { return _recipient; }
            set { _recipient = value; }
        }
    }
}
