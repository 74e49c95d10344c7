/*
 * One named rating field, with its score held twice as decimals, as Rating and as RatingStars.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicleRatingField
    {
        public int FieldId { get; set; }
        public String FieldName { get; set; }
        public Decimal Rating { get; set; }
        public Decimal RatingStars { get; set; }
    }
}
