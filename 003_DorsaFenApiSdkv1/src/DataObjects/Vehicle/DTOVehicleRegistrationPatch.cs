/*
 * Carries the new registration number sent by UpdateVehicleRegistration as a patch body.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicleRegistrationPatch
    {
        public string RegNo
        {
            get; set;
        }
    }
}
