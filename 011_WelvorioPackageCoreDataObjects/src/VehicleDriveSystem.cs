/*
 * Drive systems. The implicit members after Other run from 1000001 to 1000010.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleDriveSystem
    {
        None = 0,
        FrontWheel = 10,
        RearWheel = 20,
        FourWheelDrive = 30,
        AllWheelDrive = 40,
        Other = 1000000,
        // Members that the business rules (010) name.
        AWD,
        /// <summary>
        /// Allwheel (1000002) and AllWheel (1000010) differ only in case and are separate values.
        /// </summary>
        Allwheel,
        FWD,
        FourWD,
        FourWheel,
        RWD,
        SixWheel,
        Twowheel,
        Unknown,
        AllWheel,
    }




}
