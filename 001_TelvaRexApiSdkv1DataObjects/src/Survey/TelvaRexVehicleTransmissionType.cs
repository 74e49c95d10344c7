/*
 * Transmission types spaced by tens, with Other set far apart.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexVehicleTransmissionType
    {
        None = 0,
        Automatic = 10,
        Manual = 20,
        Tiptronic = 30,
        Other = 1000000
    }
}
