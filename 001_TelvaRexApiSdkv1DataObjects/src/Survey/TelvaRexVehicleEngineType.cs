/*
 * Engine types spaced by tens with Alternative far above them, plus aliases.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexVehicleEngineType
    {
        None = 0,
        InternalCombustion = 10,
        Electric = 20,
        Hybrid = 30,
        Alternative = 1000000,
        // Members that the business rules (010) name.
        Di,
        Ic = InternalCombustion,
        /// <summary>
        /// Follows Ic, so it takes 11.
        /// </summary>
        Ropeller,
        Other = Alternative
    }
}
