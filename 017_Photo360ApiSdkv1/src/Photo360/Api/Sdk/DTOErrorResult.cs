/*
 * Error body shape that GetMessage parses to pull Message out of failed responses.
 */
namespace Photo360.Api.Sdk
{
    public class DTOErrorResult
    {
        public int Code { get; set; }
        public string Message { get; set; }
    }
}
