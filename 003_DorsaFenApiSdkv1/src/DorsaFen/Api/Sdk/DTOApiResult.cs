namespace DorsaFen.Api.Sdk
{
    /// <summary>
    /// Shape of an error body; GetMessage reads an exception message as this type to pull out a
    /// readable Message.
    /// </summary>
    public class DTOApiResult
    {
        /// <summary>
        /// Error code
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Error message
        /// </summary>
        public string Message { get; set; }
    }
}
