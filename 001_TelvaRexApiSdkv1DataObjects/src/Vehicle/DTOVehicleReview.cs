/*
 * One review of a vehicle, shown as text, with its date already formatted as a display string
 * rather than held as a DateTime.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicleReview
    {

        public string ReviewDateDisplay { get; set; }
        public string Comment { get; set; }
        public string ReviewedBy { get; set; }
        public string CustomerCity { get; set; }
        public string VehicleCaption { get; set; }
    }
}
