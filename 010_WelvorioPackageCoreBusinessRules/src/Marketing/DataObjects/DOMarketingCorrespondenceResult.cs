/*
 * Carries the outcome of one marketing correspondence step for a task. The outcome covers whether
 * it succeeded, whether the failed task should be retried, an optional URL and message, the SMS
 * send count and cost, the rendered output, and a flag to skip saving the task. Every property is
 * a plain get/set with no checks, and public construction requires a DOTask.
 */
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Marketing.DataObjects
{
    public class DOMarketingCorrespondenceResult
    {
        /// <summary>
        /// Set to false explicitly, so a new result reports failure until a caller marks it
        /// successful.
        /// </summary>
        private bool _success = false;
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        private bool _retryFailedTask;
        public bool RetryFailedTask
        {
            get { return _retryFailedTask; }
            set { _retryFailedTask = value; }
        }

        private string _url;
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        
        private DOTask _task;
        public DOTask Task
        {
            get { return _task; }
            set { _task = value; }
        } 
               
        private string _message;
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        
        /// <summary>
        /// Count and cost start at zero and are only changed by whoever fills the result.
        /// </summary>
        private int _smsMessageTotalSent;
        public int SmsMessageTotalSent
        {
            get { return _smsMessageTotalSent; }
            set { _smsMessageTotalSent = value; }
        }

        private decimal _smsMessageTotalCost;
        public decimal SmsMessageTotalCost
        {
            get { return _smsMessageTotalCost; }
            set { _smsMessageTotalCost = value; }
        }
        
        private DOMarketingOutput _outputMessage;
        public DOMarketingOutput OutputMessage
        {
            get { return _outputMessage; }
            set { _outputMessage = value; }
        }

        private bool _disableTaskSave;
        public bool DisableTaskSave
        {
            get { return _disableTaskSave; }
            set { _disableTaskSave = value; }
        }

        /// <summary>
        /// Other classes cannot create a result without a task, because the parameterless
        /// constructor is private.
        /// </summary>
        private DOMarketingCorrespondenceResult()
        {
            
        }
        
        /// <summary>
        /// Only Task is assigned here, so every other property keeps its default (false, null or
        /// zero) until set.
        /// </summary>
        public DOMarketingCorrespondenceResult(DOTask task)
        {
            this.Task = task;
        }
	}
}
