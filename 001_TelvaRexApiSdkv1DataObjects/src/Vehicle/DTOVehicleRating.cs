/*
 * Sums up the ratings for one vehicle: how many reviews there are and a score for each rated
 * field.
 */
using System.Collections.Generic;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicleRating
    {
        public int ReviewCount { get; set; }
        /// <summary>
        /// Not set by the class, so it is null unless a caller or the deserializer fills it.
        /// </summary>
        public List<DTOVehicleRatingField> Fields { get; set; }
    }
}
