/*
 * Wraps a list of dealership comments with review and unanswered counts kept as separate integers.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTODealershipComments
    {
        public int ReviewCount { get; set; }
        public int UnansweredCount { get; set; }
        public List<DTODealershipComment> Comments { get; set; }
    }
}
