/*
 * Groups two lists of name-and-count pairs, for current situations and DNP reasons.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTODealershipDNP
    {
        public List<DTOFieldCount> CurrentSituations { get; set; }
        public List<DTOFieldCount> DNPReasons { get; set; }
    }
}
