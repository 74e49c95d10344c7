/*
 * One page of vehicle reviews together with the total review count.
 */
using System.Collections.Generic;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicleReviewResult
    {
        public int TotalReviewCount { get; set; }
        /// <summary>
        /// Null unless filled; TotalReviewCount may be larger than this list's length.
        /// </summary>
        public List<DTOVehicleReview> Reviews { get; set; }
    }
}
