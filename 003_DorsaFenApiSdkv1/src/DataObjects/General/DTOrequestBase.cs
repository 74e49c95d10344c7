/*
 * Holds one ApplicationId, kept as a string rather than a Guid.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.General;

namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTORequestBase
    {
        public string ApplicationId { get; set; }
    }
}
