/*
 * Holds a review count beside a list of DTODNPOtherReason entries; nothing here ties the count to
 * the list length.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTODNPOtherReasons
    {
        public int ReviewCount { get; set; }
        public List<DTODNPOtherReason> OtherReasons { get; set; }
    }
}
