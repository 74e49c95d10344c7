/*
 * Drive systems spaced by tens with Other far above them; FWD, RWD, AWD and FourWD are aliases
 * equal to their targets' values.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    public enum TelvaRexVehicleDriveSystem
    {
        None = 0,
        FrontWheel = 10,
        RearWheel = 20,
        FourWheelDrive = 30,
        AllWheelDrive = 40,
        Other = 1000000,
        // Members that the business rules (010) name.
        FWD = FrontWheel,
        RWD = RearWheel,
        AWD = AllWheelDrive,
        FourWD = FourWheelDrive
    }
}
