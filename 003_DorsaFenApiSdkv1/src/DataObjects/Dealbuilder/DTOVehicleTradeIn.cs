using DorsaFen.Api.Sdk.v1.DataObjects.Vehicle;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    /// <summary>
    /// Trade-in vehicle. Net value is the estimated value minus the amount owing, for example 12000
    /// - 4000 = 8000.
    /// </summary>
    public class DTOVehicleTradeIn : DTOVehicle
    {
        /// <summary>
        /// estimated trade value
        /// </summary>
        public decimal EstimatedValue { get; set; }

        /// <summary>
        /// amount outstanding on vehicle
        /// </summary>
        public decimal AmountOwing { get; set; }

        /// <summary>
        /// tradeInVehicle financier
        /// </summary>
        public string AmountOwingTo { get; set; }
    }
}
