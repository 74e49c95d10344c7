/*
 * Seat materials spaced by tens with Other at 1000000; the SEATMATERIAL_ names are aliases equal
 * to Leather, Fabric and Suede.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexVehicleSeatMaterial
    {
        None = 0,
        Leather = 10,
        Fabric = 20,
        Suede = 30,
        Other = 1000000,
        // Members that the business rules (010) name.
        SEATMATERIAL_10 = Leather,
        SEATMATERIAL_20 = Fabric,
        SEATMATERIAL_30 = Suede
    }
}
