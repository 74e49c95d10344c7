namespace TelvaRex.Api.Sdk.v1.DataObjects.General
{
    /// <summary>
    /// Result of a POST/PUT/DELETE API call
    /// </summary>
    public class DTOApiResult
    {
        /// <summary>
        /// Whether submission was successful
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Error message when success = false
        /// </summary>
        public string Message { get; set; }
    }
}
