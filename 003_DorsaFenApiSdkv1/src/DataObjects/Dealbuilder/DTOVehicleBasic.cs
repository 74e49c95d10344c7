/*
 * Carries basic vehicle fields together with ErrorMessage and ErrorCode strings, so one object can
 * hold either vehicle details or an error.
 */
using System;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    /// <summary>
    /// Class specifcally created for dealbuilder to return specific error message
    /// </summary>
    public class DTOVehicleBasic
    {
        public string PlateNo { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Variant { get; set; }
        /// <summary>
        /// Defaults to 0 when no year is set.
        /// </summary>
        public Int32 Year { get; set; }
        public string Color1 { get; set; }
        public string EngineSize { get; set; }
        public string FuelType { get; set; }
        public string ErrorMessage { get; set; }
        public string ErrorCode { get; set; }
    }
}
