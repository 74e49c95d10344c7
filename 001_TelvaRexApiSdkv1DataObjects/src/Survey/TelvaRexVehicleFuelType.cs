/*
 * Fuel types spaced by tens; Ethanol has no initializer and follows Alternative at 1000001, while
 * Electric and Other are aliases.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexVehicleFuelType
    {
        None = 0,
        Petrol = 10,
        Diesel = 20,
        Electricity = 30,
        Hydrogen = 40,
        Alternative = 1000000,
        // Members that the business rules (010) name.
        Ethanol,
        Electric = Electricity,
        Other = Alternative
    }
}
