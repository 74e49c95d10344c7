/*
 * One reported vehicle comment with its UTC date and reviewer; Year is a string here, unlike the
 * int Year of DTOVehicleReport.
 */
using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Reports
{
    public class DTOVehicleComment
    {
        public DateTime CommentDateUtc { get; set; }
        public string Comments { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Variant { get; set; }
        public string ReviewedBy { get; set; }
    }
}
