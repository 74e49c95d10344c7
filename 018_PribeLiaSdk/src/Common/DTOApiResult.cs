using System.Collections.Generic;

namespace PribeLia.Sdk.Common
{
    /// <summary>
    /// Response object for an api response
    /// </summary>
    public class DTOApiResult
    {
        /// <summary>
        /// High level message summarising the result
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The detailed errors returned as part of the failing request
        /// </summary>
        public List<ApiError> Errors { get; set; }
    }

    /// <summary>
    /// One validation failure, naming the parameter and why it failed.
    /// </summary>
    public class ApiError
    {
        /// <summary>
        /// The parameter that was validated
        /// </summary>
        public string Parameter { get; set; }

        /// <summary>
        /// Reason for error
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Builds the text even when Parameter or Reason is null, since string concatenation treats
        /// null as empty.
        /// </summary>
        public string ErrorDisplay {
            get
            {
                return "Param: " + this.Parameter + ", Reason: " + this.Reason;
            }
        }
    }
}
